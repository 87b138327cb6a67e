/*
 * Deals 5 damage through BeAttack to each trigger-entering collider tagged Item whose ObstacleBase
 * sits on it or on its direct parent.
 */
using UnityEngine;

public class HitBoxChecker : MonoBehaviour
{
    ObstacleBase item = null;
    public HitBoxChecker()
    {
    }


	public void Init ()
	{

	}

	void OnTriggerEnter(Collider col)
    {
        if( col.CompareTag("Item") )
        {
            item = col.transform.GetComponent<ObstacleBase>();
            if(item != null)
            {
                item.BeAttack(5);
            }
            else
            {
                // Falls back to the parent for items whose collider is on a child object; only one
                // level up is checked.
                if(col.transform.parent != null)
                {
                    item = col.transform.parent.GetComponent<ObstacleBase>();
                    if(item != null)
                    {
                        item.BeAttack(5);
                    }
                } 
            }
        }
	}

    void OnTriggerExit(Collider col)
    {
    
	}
}
