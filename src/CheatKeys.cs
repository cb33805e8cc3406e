/*
 * Debug shortcuts read each frame. L advances to the next scene in build order and wraps to the
 * first, and C flips the object's box and capsule colliders so it can pass through obstacles.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class CheatKeys : MonoBehaviour
{
    CapsuleCollider thisCapsuleCollider;
    BoxCollider thisBoxCollider;

    void Start()
    {
        // Both collider components must be on this object, or pressing C fails on a null
        // reference.
        thisBoxCollider = GetComponent<BoxCollider>();
        thisCapsuleCollider = GetComponent<CapsuleCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        ProcessInput();
    }

    private void ProcessInput()
    {
        // scene load cheat
        if (Input.GetKeyDown(KeyCode.L))
        {
            int nextSceneToLoad = SceneManager.GetActiveScene().buildIndex + 1;

            // With three scenes, index 2 gives 3, which equals the count, so the load wraps to
            // scene 0.
            if (nextSceneToLoad == SceneManager.sceneCountInBuildSettings)
            {
                nextSceneToLoad = 0;
            }

            SceneManager.LoadScene(nextSceneToLoad);
            // Returning skips the collider toggle for the frame in which a load was requested.
            return;
        }

        // Collision Cheat
        if (Input.GetKeyDown(KeyCode.C))
        {
            thisBoxCollider.enabled = !thisBoxCollider.enabled;
            thisCapsuleCollider.enabled = !thisCapsuleCollider.enabled;
        }

    }
}
