using UnityEngine;

public class Oscillator : MonoBehaviour
{
    Vector3 StartingPosition;
    [SerializeField] Vector3 movementVector;
    [SerializeField] float period = 2f;


    // Start is called before the first frame update
    void Start()
    {
        StartingPosition = transform.position;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Prevents division by zero in Time.time / period.
        if(period == 0){
            return;
        }
        float cycles = Time.time/period;

        const float tau = Mathf.PI * 2; // gives 6.283 for stating the mathematical behaviour of Sin
        float rawSineWave = Mathf.Sin(cycles * tau);

        // Maps sine from -1..1 to 0..1; sine 0 places the object halfway along movementVector.
        float movmentFactor = (rawSineWave + 1) / 2; // convrted sine function between 0-1

        Vector3 offset = movementVector * movmentFactor;
        transform.position = StartingPosition + offset;

    }
}
