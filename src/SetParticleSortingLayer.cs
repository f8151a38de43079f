using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour
{
    public string sortingLayerName;     //What layer does this particle system belong to
 
    void Start()
    {
        // Puts the particles on a named sorting layer so they order against sprites.
        particleSystem.renderer.sortingLayerName = sortingLayerName;
    }
}
