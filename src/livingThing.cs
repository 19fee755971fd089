/*
 * Holds health and damage; attack subtracts this object's damage from another's health, with no
 * lower bound.
 */
using UnityEngine;

public class livingThing : MonoBehaviour
{
    public float Health;
    public float Damage;

    private void Awake() {
        
    }

    public livingThing(float health, float damage){
        this.Health = health;
        this.Damage = damage;
    }

    public void attack(livingThing other){
        other.Health -= Damage;
    }


}
