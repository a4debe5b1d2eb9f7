/*
 * Unity component holding an Inspector-assigned particles object; its start, activation and
 * collision methods are empty.
 */
using UnityEngine;

namespace CysaNo
{
  public class Base : MonoBehaviour
  {

    public GameObject particles;
    // Use this for initialization
    void Start()
    {
       
    }

    public void ActivateParticles()
    {
    

    }
    void OnCollisionEnter2D(Collision2D other)
    {
      
    }

  }
}
