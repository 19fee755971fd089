/*
 * Holds health, damage and name set in the inspector; takeDamage does nothing.
 */
using UnityEngine;

public class enemyStatus : MonoBehaviour
{
    
    [SerializeField] private float Health;
    [SerializeField] private float Damage;
    [SerializeField] private string Name;
    public void takeDamage(){
    }
}
