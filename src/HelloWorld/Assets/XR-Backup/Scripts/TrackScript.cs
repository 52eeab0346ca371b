/*
 * Health falls on trigger contact: 2 for objects tagged Hit and 10 for objects tagged Bomb. Below
 * 50, the NavMeshAgent runs at 1.5 times Speed. At 0 or below, the agent stops, the object becomes
 * a NavMeshObstacle tagged Dead, one Bomb is spawned, and Cd and Cd2 are hidden.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TrackScript : MonoBehaviour
{
    public float Health;
    public GameObject Bomb;
    public GameObject Cd;
    public GameObject Cd2;
    public bool Add;
    public float Speed;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        if (Health < 50)
        {
            // For example, Health 49 with Speed 4 gives an agent speed of 6.
            GetComponent<NavMeshAgent>().speed = Speed * 1.5f;
        }
        else
        {
            GetComponent<NavMeshAgent>().speed = Speed;
        }
        // This branch runs every frame while dead. Add latches, so the Bomb prefab is instantiated
        // only once.
        if (Health<=0)
        {
            GetComponent<NavMeshAgent>().enabled = false;
            GetComponent<NavMeshObstacle>().enabled = true;
            gameObject.tag = "Dead";
            if (!Add)
            {
                UnityEngine.Object.Instantiate(Bomb, transform.position, transform.rotation);
                Add = true;
            }
            Cd.SetActive(false);
            Cd2.SetActive(false);
        }
    }

    public virtual void OnTriggerEnter (Collider Obj)
    {
        if (Obj.gameObject.tag == "Hit")
        {
            Health -= 2;
        }
        if (Obj.gameObject.tag == "Bomb")
        {
            Health -= 10;
        }
    }

    public virtual void Main ()
    {
    }
}
