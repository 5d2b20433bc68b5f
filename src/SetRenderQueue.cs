/*
 * Forces a chosen render queue on this object's renderer, or on its ParticleSystem's renderer when
 * it has none, through a private material copy.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
       public int renderQueue;
 
       Material mMat;
       Renderer ren;
 
       void Start()
       {
               ren = renderer;
               // If neither renderer exists, ren stays null and Update does nothing.
               if (ren == null)
               {
                       ParticleSystem particleRenderer = GetComponent<ParticleSystem>();
                       if (particleRenderer != null)
                       {
                               ren = particleRenderer.renderer;
                       }
               }
       }
 
       void Update () 
       {
               if (ren != null)
               {
                       // A copy is made once, so that other objects sharing the material keep
                       // their queue.
                       if (mMat == null) mMat = new Material(ren.sharedMaterial);
                       // Applied every frame, so changes to renderQueue at runtime take effect.
                       mMat.renderQueue = renderQueue;
                       ren.material = mMat;
               }
       }
 
       void OnDestroy()
       {
               if (mMat != null)
               {
                       // Materials created with new are not freed with the GameObject, so the copy
                       // is destroyed here.
                       Destroy (mMat);
               }
       }
}
