/*
 * A serializable map from product key to product type, kept as a list of pairs and enumerated as
 * KeyValuePairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;

[Serializable]
public class StringProductType : IEnumerable<KeyValuePair<string, ProductType>>
{
    [Serializable]
    public class Pair
    {
        public string key;
        public ProductType type;
    }

    public List<Pair> pairs = new List<Pair>();

    public IEnumerator<KeyValuePair<string, ProductType>> GetEnumerator()
    {
        foreach (Pair pair in pairs)
        {
            yield return new KeyValuePair<string, ProductType>(pair.key, pair.type);
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
