/*
 * Runs in-app purchases through a HyperStoreManager on the same GameObject. Init finds that store,
 * registers every serialized product under a shared prefix, and subscribes to its success and fail
 * events. PurchaseProduct stores the caller's two callbacks and buys the prefixed id. The store's
 * result then reaches those callbacks through OnPurchaseCompleted or OnPurchaseFailed. The
 * subscription check reads a PlayerPrefs flag instead of asking the store.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using HyperStore;


namespace RensaVia.CentrilizedManager
{
    public sealed class ToolIAPManager : HyperToolManager
    {
        /// <summary>
        /// Found with GetComponent in Init rather than serialized; it stays null until Init
        /// succeeds, and every store call is skipped while it is null.
        /// </summary>
        private HyperStoreManager _storeManager;
        [SerializeField]
        private StringProductType _iapProducts;
        /// <summary>
        /// Prepended both to product keys registered in Init and to IAP_Product names bought in
        /// PurchaseProduct, so a purchase matches a registered product only if both use the same
        /// suffix; for example, key coins becomes this prefix followed by coins.
        /// </summary>
        private const string PRODUCTS_PREFIX = "com.rensavia.framework.";
        
        public delegate void OnSuccessPurchase(Product product);

        public StringProductType iapProducts
        {
            get            {
                return _iapProducts; }
        }
        
        /// <summary>
        /// Callbacks from the latest PurchaseProduct call; they are not cleared after a result, so
        /// a later store result without a new PurchaseProduct call reaches the same callbacks.
        /// </summary>
        OnSuccessPurchase _onSuccessPurchaseCallback;
        OnSuccessPurchase _onFailPurchaseCallback;

        /// <summary>
        /// Does anything only while the store is unassigned, so a repeated Init after success is a
        /// no-op; a missing HyperStoreManager logs an error and leaves every later store call
        /// inert.
        /// </summary>
        public override void Init()
        {
            if (_storeManager == null)
            {
                _storeManager = GetComponent<HyperStoreManager>();
                if (_storeManager != null)
                {
                    var products = new List<StoreProductItem>();
                    
                    foreach (KeyValuePair<string, ProductType> iapProduct in _iapProducts)
                    {
                        products.Add(new StoreProductItem(PRODUCTS_PREFIX + iapProduct.Key, iapProduct.Value));
                    }
                    _storeManager.Initialize(products);
                    _storeManager.successCall += OnPurchaseCompleted;
                    _storeManager.failCall += OnPurchaseFailed;
                }
                else
                {
                    Debug.LogError("No HyperStoreManager script attached to ToolIAPManager, attach the HyperStoreManager into this gameobject");
                }
            }
        }

        /// <summary>
        /// Re-attaches the store handlers when the component is enabled again after OnDisable;
        /// before Init the store is null and nothing is attached.
        /// </summary>
        void OnEnable()
        {
            if (_storeManager != null)
            {
                _storeManager.successCall += OnPurchaseCompleted;
                _storeManager.failCall += OnPurchaseFailed;
            }
        }

        void OnDisable()
        {
            if (_storeManager != null)
            {
                _storeManager.successCall -= OnPurchaseCompleted;
                _storeManager.failCall -= OnPurchaseFailed;
            }
        }
        
        void OnPurchaseCompleted(Product product)
        {
            Debug.Log($"OnPurchase Success :{this} product {product}");
            if (_onSuccessPurchaseCallback != null)
            {
                _onSuccessPurchaseCallback(product);
            }
        }

        void OnPurchaseFailed(Product product)
        {
            Debug.Log($"OnPurchase Failed :{this} product {product}");
            if (_onFailPurchaseCallback != null)
            {
                _onFailPurchaseCallback(product);
            }
        }

        public bool IsInitialized()
        {
            if (_storeManager != null)
            {
               return _storeManager.IsInitialized(); 
            }
            return false;
        }

        /// <summary>
        /// True only when the stored value is 1; a missing key reads as 0 and so reports not
        /// subscribed.
        /// </summary>
        public bool IsSubcribed()
        {
            return PlayerPrefs.GetInt("LastSubscriptionCheck") == 1;
        }

        /// <summary>
        /// Returns an empty string when no store is set up.
        /// </summary>
        public string GetProductNameById(string id)
        {
            if (_storeManager != null)
            {
                return _storeManager.GetProductNameById(id);
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Both callbacks share the OnSuccessPurchase delegate type, so the fail callback also
        /// receives the Product; with no store, the callbacks are not stored and only an error is
        /// logged.
        /// </summary>
        public void PurchaseProduct(IAP_Product product, OnSuccessPurchase onSuccess, OnSuccessPurchase onFailed)
        {
            if (_storeManager != null)
            {
                _onSuccessPurchaseCallback = onSuccess;
                _onFailPurchaseCallback = onFailed ;
                string productName = $"{PRODUCTS_PREFIX}{product.ToFString()}";
                _storeManager.BuyProductID(productName);
            }
            else
            {
                Debug.LogError("No HyperStoreManager script attached to ToolIAPManager, attach the HyperStoreManager into this gameobject");
            }
        }
    }
}
