using UnityEngine;

public class GeneralManager : MonoBehaviour
{
    private void Start()
    {
        
    }

    private void Update()
    {
        // The key checked is Space even though the log text says Esc.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log("Esc was pressed");
            // Application.Quit has no effect in the editor.
            Application.Quit();
        }
    }
}
