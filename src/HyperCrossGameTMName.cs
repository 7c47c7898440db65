using UnityEngine;
using UnityEngine.UI;
using RensaVia.Http;
using RensaVia.CrossPromotion;

public class HyperCrossGameTMName : MonoBehaviour {


	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
