/*
 * The in-app products; a product's id is the store prefix followed by its ToFString name.
 */
public enum IAP_Product
{
    purchase1,
    purchase2,
    purchase3,
    subscription
}
