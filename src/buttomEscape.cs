/*
 * Marks a paint target: on start it turns half-transparent white and adds one to the FaseStatus
 * goal; the first Player entry tints it with the player's sprite color and reports one painted.
 */
using UnityEngine;

public class buttomEscape : MonoBehaviour
{
    [SerializeField] private GameObject faseStatus;
    private SpriteRenderer render;
    private bool isPainted;
    void Start()
    {

        render = GetComponent<SpriteRenderer>();
        render.color = new Color(1f, 1f, 1f, 0.5f);
        isPainted = false;
        faseStatus.GetComponent<FaseStatus>().addToGoal();
        
    }

    
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag != "Player"){
            return;
        }
        // Later entries are ignored, so each target counts once.
        if(!isPainted){
            isPainted = true;
            render.color = other.GetComponent<SpriteRenderer>().color;
            faseStatus.GetComponent<FaseStatus>().oneMorePainted();
           
        }
    }
}
