// Stand-in for the car controller package's settings: the two steering flags that GameManager sets.
public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();
    public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}
