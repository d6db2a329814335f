using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float Speed = 1;
    private float z;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Speed is in degrees per frame, not per second, so the spin rate follows the frame rate.
        z += Speed;
        this.transform.localRotation = Quaternion.Euler(0, 0, z);
    }

}
