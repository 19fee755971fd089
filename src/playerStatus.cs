using UnityEngine;

public class playerStatus : MonoBehaviour
{
    private bool isDead;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reset every frame, so isDead reads false after each Update.
        isDead = false;
    }

    private void OnCollisionEnter2D(Collision2D other) {
        
    }
}
