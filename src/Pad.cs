/*
 * Rotates the pad about z on each TurnMe call from Turn, raising Turn.fireMe once its angle
 * reaches maxRotation.
 */
using UnityEngine;

public class Pad : MonoBehaviour
{
    public int minRotation;
    public int maxRotation = 90;

    public int clockWise = 1;
    public float roateSpeed = 5;

    private void Start()
    {
        transform.rotation = Quaternion.Euler(0,0,minRotation);
    }

    #region Public Functions

    public void TurnMe()
    {
        transform.Rotate(0,0, Time.deltaTime*roateSpeed*clockWise);
        // eulerAngles.z lies in 0 to 360, so 90.7 floors to 90 and fires.
        if (Mathf.FloorToInt(transform.rotation.eulerAngles.z)==maxRotation)
        {
            Turn.fireMe.Invoke();
        }
    }

    #endregion
}
