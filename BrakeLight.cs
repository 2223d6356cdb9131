using UnityEngine;

public class BrakeLight : MonoBehaviour
{
    public CarController car; // reference to the car controller
    
    void Update()
    {
        // Lit only while brake input is positive; zero or negative hides the light.
        renderer.enabled = car.BrakeInput > 0;
    }
}
