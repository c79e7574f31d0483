// Stand-in for the car controller's settings asset (not its code). The controller that would read
// these flags is not rebuilt.
public class RCC_Settings
{
    public static readonly RCC_Settings instance = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
