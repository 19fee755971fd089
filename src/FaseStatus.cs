/*
 * Counts registered paint targets against painted ones and loads the next level when they match;
 * pressing R reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FaseStatus : MonoBehaviour
{
    [SerializeField] int levelID;
    int goal = 0;
    int alredyPainted = 0;

    void Update()
    {
        if(Input.GetKeyDown("r")){
            ResetScene();

        }

    }

    public void ResetScene(){
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void addToGoal(){
        goal += 1;
    }

    public void oneMorePainted(){
        alredyPainted += 1;
        // Targets must register through addToGoal before any painting, because this check only
        // fires on exact equality.
        if(alredyPainted == goal){
            endLevel();
        }
    }

    public void endLevel(){
        // The next scene is build index levelID plus one.
        SceneManager.LoadScene(levelID+1);
    }
}
