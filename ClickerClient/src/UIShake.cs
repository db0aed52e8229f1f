/*
 * Jitters this transform around its local origin for a bounded time after Play. Update waits
 * timeMin seconds, then moves toward random points, picking a new one on each arrival. Range and
 * speed grow with timeFactor, and once timeMax passes, Stop snaps back to zero and idles Update.
 */
using UnityEngine;

public class UIShake : MonoBehaviour
{
    Transform myTransform;

    public Vector2 minVectorRandom = new Vector2(10, 10);
    public Vector2 vectorDegree = new Vector2(20, 20);
    public float shakeSpeedDegree = 700;
    public float shakeSpeedMin = 800;
    public float timeMin = 2;
    public float timeMax = 7;
    
    Vector2 targetPoint;

    float timeFactor;
    float timerMax;
    float timerMin;

    void Awake()
    {
        myTransform = GetComponent<Transform>();
    }

    public void Play()
    {
        timerMax = Time.time + timeMax;
        timerMin = Time.time + timeMin;
    }

    public void Stop()
    {
        myTransform.localPosition = Vector3.zero;
        timerMin = float.MaxValue;
        targetPoint = Vector3.zero;
    }

    void GenerateNewPoint()
    {
        // With the defaults, the range is ±10 at factor 0 and ±30 at factor 1.
        Vector2 currentVectorDegree = minVectorRandom + vectorDegree * timeFactor;
        targetPoint = new Vector2(Random.Range(-currentVectorDegree.x, currentVectorDegree.x), Random.Range(-currentVectorDegree.y, currentVectorDegree.y));
    }

    void Update()
    {
        if (Time.time < timerMin)
        {
            return;
        }

        float distance = Vector2.Distance(myTransform.localPosition, targetPoint);

        // With the defaults and Play at t=0, the ratio is (9 - t)/5. The factor stays 0 until t=4
        // and is 0.6 at t=7, when shaking stops.
        timeFactor = 1 - Mathf.Clamp01((timerMax - Time.time + timeMin) / (timeMax - timeMin));

        float currentSpeed = shakeSpeedMin + shakeSpeedDegree * timeFactor;

        if (distance < 0.001f)
        {
            GenerateNewPoint();
        }
        myTransform.localPosition = Vector2.MoveTowards(myTransform.localPosition, targetPoint, currentSpeed * Time.deltaTime);

        if (Time.time > timerMax)
        {
            Stop();
        }
    }
}
