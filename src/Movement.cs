/*
 * Player control read each frame. Holding Space pushes the Rigidbody along its local up axis and
 * plays the thrust clip. A and D turn the object about its Z axis through the transform, while
 * ApplyRotation temporarily stops physics from rotating it.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    [SerializeField] float thrustForce = 1000f;
    [SerializeField] float rotationSpeed = 100f;

    [SerializeField] AudioClip movementAudio;



    Rigidbody thisRigidbody;
    

    AudioSource thisAudioSource;



    void Start()
    {
        thisRigidbody = GetComponent<Rigidbody>();
        thisAudioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        ProcessThrust();
        ProcessRotation();
    }

    private void ProcessThrust()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            // Scaling by deltaTime makes the push per frame depend on frame length, about 16 units
            // of force at 60 fps with the default 1000.
            thisRigidbody.AddRelativeForce(0, thrustForce * Time.deltaTime, 0);
            // Starting the clip only when nothing is playing keeps one-shots from stacking while
            // Space is held.
            if (!thisAudioSource.isPlaying)
            {
                thisAudioSource.PlayOneShot(movementAudio, 1f);
            }
        }
        else
        {
            if (thisAudioSource.isPlaying)
            { 
            thisAudioSource.Stop();
            }

        }
    }

    private void ProcessRotation()
    {
        if (Input.GetKey(KeyCode.A))
        {
            ApplyRotation(rotationSpeed);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            ApplyRotation(-rotationSpeed);
            
        }
    }

    private void ApplyRotation(float rotationThisFrame)
    {
        // Freezing rotation during the manual turn stops collisions from spinning the body.
        thisRigidbody.freezeRotation = true;
        transform.Rotate(0,0,rotationThisFrame * Time.deltaTime);
        // Assigning constraints replaces the whole mask, so Z rotation is unfrozen again while Z
        // position and X/Y rotation stay locked.
        thisRigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
    }
}
