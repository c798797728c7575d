/*
 * Acts as an anti-roll bar between two wheels: each physics step, the compression difference times
 * coefficient goes to wheel1 and its negation to wheel2.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour
{
    public TSSimpleCar_Wheel wheel1;
    public TSSimpleCar_Wheel wheel2;
    public float coefficient = 6000f;

    void FixedUpdate()
    {
        float force = (wheel1.compression - wheel2.compression) * coefficient;
        wheel1.AntiRollBarForce = force;
        wheel2.AntiRollBarForce = -force;
    }
}
