/*
 * Quits the application when Escape is pressed, logging it first because Quit has no effect in the
 * Editor.
 */
using UnityEngine;

public class GeneralManager : MonoBehaviour
{
    private void Start()
    {
        
    }

    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("Esc was pressed");
            Application.Quit();
        }
    }
}
