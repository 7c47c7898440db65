/*
 * Inspector event raised with the product of a finished purchase.
 */
using System;
using UnityEngine.Events;
using UnityEngine.Purchasing;

[Serializable]
public class OnPurchaseProccessCompleted : UnityEvent<Product> { }
