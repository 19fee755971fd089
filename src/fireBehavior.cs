/*
 * Reloads the current scene through the referenced FaseStatus whenever an object tagged Player
 * enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class fireBehavior : MonoBehaviour
{
    [SerializeField] private float damagePower;
    [SerializeField] private GameObject FaseStatus;

    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag != "Player"){
            return;
        }
        FaseStatus.GetComponent<FaseStatus>().ResetScene();

    }
}
