/*
 * A shuffle bag: GetElement gives every element once in random order, then reshuffles for the next
 * round.
 */
using UnityEngine;

public class ShuffleArray<T>
{
    T[] elements;
    int next;

    public ShuffleArray(T[] elements)
    {
        this.elements = (T[])elements.Clone();
        next = elements.Length;
    }

    public T GetElement()
    {
        if (next >= elements.Length)
        {
            for (int i = elements.Length - 1; i > 0; i--)
            {
                int j = Random.Range(0, i + 1);
                T element = elements[i];
                elements[i] = elements[j];
                elements[j] = element;
            }
            next = 0;
        }

        return elements[next++];
    }
}
