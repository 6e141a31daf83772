using UnityEngine;

/// <summary>
/// The shield: sh is set by a shield box and cleared by a hit, then Degis shows or hides the drone.
/// </summary>
public class DroneActivate : MonoBehaviour
{
    public bool sh;
    public GameObject drone;

    public void Degis()
    {
        drone.SetActive(sh);
    }
}
