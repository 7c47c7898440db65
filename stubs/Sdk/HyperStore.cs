// Stand-in for the HyperStore billing wrapper: products register, but every purchase fails as unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Simulation;

namespace HyperStore
{
    public class StoreProductItem
    {
        public string id;
        public ProductType type;

        public StoreProductItem(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class HyperStoreManager : MonoBehaviour
    {
        public event Action<Product> successCall;
        public event Action<Product> failCall;

        private List<StoreProductItem> products;

        public void Initialize(List<StoreProductItem> products)
        {
            this.products = products;
            EngineLog.Write("purchase", "store ready: " + string.Join(", ", products.ConvertAll(item => item.id)));
        }

        public bool IsInitialized()
        {
            return products != null;
        }

        public string GetProductNameById(string id)
        {
            StoreProductItem item = products?.Find(p => p.id == id);
            return item != null ? item.id : string.Empty;
        }

        // There is no way to pay here: the answer is always a failure.
        public void BuyProductID(string id)
        {
            StoreProductItem item = products?.Find(p => p.id == id);
            EngineLog.Write("purchase", id + " failed: unpaid");
            failCall?.Invoke(new Product(new ProductDefinition(id, item != null ? item.type : ProductType.Consumable)));
        }
    }
}
