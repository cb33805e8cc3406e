using UnityEngine;

public class QuitApplication: MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.C))
        {
            Debug.Log("Quitted");
            Application.Quit();
        }
    }
}
