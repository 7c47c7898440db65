/*
 * Spawns NumberOfNPC overlapping text objects at the origin to compare rendering cost: SpawnType 0
 * uses TextMeshPro, and any other value uses the legacy TextMesh with TheFont. Each object shows a
 * yellow "@" at font size 96, so with the default of 12, twelve objects stack at one point.
 */
using UnityEngine;
using TMPro;


namespace TMPro.Examples
{
    public class Benchmark03 : MonoBehaviour
    {
        public int SpawnType = 0;

        public int NumberOfNPC = 12;

        public Font TheFont;

        void Awake()
        {
        }


        // Use this for initialization
        void Start()
        {
            for (int i = 0; i < NumberOfNPC; i++)
            {
                if (SpawnType == 0)
                {
                    GameObject go = new GameObject();
                    
                    go.transform.position =  new Vector3(0,0, 0);

                    var textMeshPro = go.AddComponent<TextMeshPro>();
                    textMeshPro.alignment = TextAlignmentOptions.Center;
                    textMeshPro.fontSize = 96;
                    textMeshPro.text = "@";
                    textMeshPro.color = new Color32(255, 255, 0, 255);
                }
                else
                {
                    GameObject go = new GameObject();

                    go.transform.position = new Vector3(0, 0, 0);

                    var TextMeshFree = go.AddComponent<TextMesh>();
                    // A legacy TextMesh draws with its MeshRenderer's material, so that material
                    // must be the font's own; if TheFont is unassigned, this line throws a
                    // NullReferenceException.
                    TextMeshFree.gameObject.GetComponent<Renderer>().sharedMaterial = TheFont.material;
					TextMeshFree.font = TheFont;

                    TextMeshFree.anchor = TextAnchor.MiddleCenter;
                    TextMeshFree.characterSize = 1;
                    TextMeshFree.fontSize = 96;
                    TextMeshFree.color = new Color32(255, 255, 0, 255);
                    TextMeshFree.text = "@";
                }
            }
        }
    }
}
