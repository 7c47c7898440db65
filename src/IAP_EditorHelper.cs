/*
 * Turns a sibling Button into a purchase trigger for the serialized product. Each click requests
 * the purchase, and the result callback forwards the returned product to the success or failure
 * handler when one is assigned. Without a Button on the same GameObject, nothing is wired.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAP_EditorHelper : MonoBehaviour {

	#region Variables

	[SerializeField]IAP_Product product = IAP_Product.purchase1;
	[SerializeField] OnPurchaseProccessCompleted OnSuccess;
	[SerializeField] OnPurchaseProccessCompleted OnFail;

	private Button _button;

	#endregion

	#region MonoBehaviour

	private void Awake() {
		_button = GetComponent<Button>();
		if (_button!=null)
			_button.onClick.AddListener(OnTapButton);
	}

	private void Start () {
		
	}

	#endregion

	#region Methods

	private void OnTapButton() {
		Hyper.IAP.PurchaseProduct(product, OnPurchaseSuccess, OnPurchaseError);
	}

	private void OnPurchaseSuccess(UnityEngine.Purchasing.Product p) {
		if (OnSuccess != null) {
			OnSuccess.Invoke(p);
		}
	}

	private void OnPurchaseError(UnityEngine.Purchasing.Product p) {
		if (OnFail != null) {
			OnFail.Invoke(p);
		}
	}

	#endregion
}

#region Extensions

public static class IAP_ProductExtensions {

	/// <summary>
	/// Values without a case map to an empty string.
	/// </summary>
	public static string ToFString(this IAP_Product me) {
		switch (me) {
		case IAP_Product.purchase1:		return "purchase1";
		case IAP_Product.purchase2:		return "purchase2";
		case IAP_Product.purchase3:		return "purchase3";
		case IAP_Product.subscription:	return "subscription";
		default:						return string.Empty;
		}
	}
}

#endregion
