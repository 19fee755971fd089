/*
 * Moves the body horizontally at a constant speed, with the sign of its x scale choosing
 * direction; leaving any trigger not tagged Player or fire flips that scale and reverses it.
 */
using UnityEngine;

public class PatrolBehavior : MonoBehaviour
{
    [SerializeField] private float speed;

    private Rigidbody2D body;
    // Start is called before the first frame update
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(facingRight()){
            body.velocity = new Vector2(speed, 0);
        }else {
            body.velocity = new Vector2(-speed, 0);
        }
    }

    private bool facingRight(){
        // A zero x scale counts as facing right.
        return transform.localScale.x >= 0;
    }

    private void OnTriggerExit2D(Collider2D other) {
        if(other.tag != "Player" && other.tag!= "fire")
            transform.localScale = new Vector2(-transform.localScale.x, transform.localScale.y);
    }
}
