/*
 * Plays one named clip on the object's Animation at random intervals. The first play comes after a
 * random delay within StartTime (0 to 5 s by default), and each play then schedules the next
 * within DeleyTime (5 to 10 s).
 */
using UnityEngine;

public class DeleyPlayAnimation : MonoBehaviour
{
    public string ani_name = "flower_idle";
    public Vector2 StartTime = new Vector2(0, 5);
    public Vector2 DeleyTime = new Vector2(5, 10);

    private Animation Ani ;

    void Awake()
    {
        Ani = gameObject.GetComponent<Animation>();

        Invoke("PlayAni", Random.Range(StartTime.x, StartTime.y));
    }

    void PlayAni()
    {
        Ani.Play(ani_name);
        Invoke("PlayAni", Random.Range(DeleyTime.x, DeleyTime.y));
    }
}
