/*
 * Drives a racer forward along its local Z axis after a five-second start delay. The run loop
 * picks a new speed every three seconds, except for the player's chosen horse in racing mode.
 * Start enables runhorse, caches the CharacterController and launches run. Update then translates
 * the object each frame and sets a shared static flag on MonsterWheelRotation.
 */
using UnityEngine;
using System.Collections;

public class WayPoint : MonoBehaviour
{

    public float patrolSpeed = 3f;
    public bool loop = true;
    public Transform[] waypoint;
    public float pauseDuration;
    private float curTime;
    private int currentWaypoint;
    private CharacterController character;
    public float dampingLook = 6f;
    public bool runhorse = false;
    int currentCamera = 0;
    IEnumerator Start()
    {
        runhorse = false;
        yield return new WaitForSeconds(5f);
        runhorse = true;
        character = GetComponent<CharacterController>();

        StartCoroutine(run());
    }
    private void Update()
    {
        if (runhorse)
        {
            this.transform.Translate(0, 0, patrolSpeed * Time.deltaTime);
            MonsterWheelRotation.wheelRotateBool = true;
        }

    }
    void patrol()
    {

        Vector3 target = waypoint[currentWaypoint].position;
        // Only the horizontal distance counts, because the target is flattened to this object's
        // height.
        target.y = transform.position.y;

        Vector3 direction = target - transform.position;

        if (direction.magnitude < 0.5f)
        {
            // A curTime of zero means the pause has not started yet, so arriving stamps the time
            // once.
            if (curTime == 0)
                curTime = Time.time;

            if (Time.time - curTime >= pauseDuration)
            {
                Debug.Log("Game Object name" + gameObject.name);
                currentWaypoint++;
                Debug.Log("" + currentWaypoint);
                curTime = 0;
            }
        }
        else
        {
            character.Move(direction.normalized * patrolSpeed * Time.deltaTime);
        }
    }




    IEnumerator run()
    {
        Debug.Log("Run Called !");
        // A substring match on the name: for example, the number 1 also matches a name containing
        // "11".
        if (gameObject.name.Contains("" + GameManager.Instance.HourseNumber) && GameManager.Instance.isracingmood)
        {

        }
        else
        {
            // The integer overload excludes the upper bound, so the speed is a whole number from
            // 60 to 69.
            patrolSpeed = Random.Range(60, 70);
        }
        yield return new WaitForSeconds(3f);
        // Each cycle starts a fresh coroutine instead of looping in place.
        StartCoroutine(run());
    }
    IEnumerator cameraChange()
    {
        Debug.Log("cameraChange Called !");
        yield return new WaitForSeconds(6f);
        currentCamera = currentCamera + 1;
        Debug.Log("Camera NUm" + currentCamera);


        StartCoroutine(cameraChange());
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        for (int i = 0; i < waypoint.Length; i++)
        {
            Vector3 position = waypoint[i].position;
            if (i > 0)
            {
                Vector3 previous = waypoint[i - 1].position;
                Gizmos.DrawLine(previous, position);

            }
        }
    }
}
