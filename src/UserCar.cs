using UnityEngine;

// The player's car.
public class UserCar : MonoBehaviour
{
    public float speed;
    public bool canControl = true;
}
