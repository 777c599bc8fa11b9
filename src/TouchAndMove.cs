/*
 * Counts player entries into this trigger, and on the SetTouchCounter-th one moves MoveingObject
 * along direction for MoveLimit frames, then calls Destroy on DestroyTarget.
 */
using UnityEngine;


public class TouchAndMove : MonoBehaviour
{

    public GameObject PlayerObject;
    public GameObject MoveingObject;
    public GameObject DestroyTarget;

    int touchCounter = 1;
    public int SetTouchCounter;
    public float SpeedParam = 1;
    public int MoveLimit = 1;
    public Vector3 direction;
    int count = 0;
    bool ActionFlag = false;

    void Start()
    {
        //値が0のままではまずいので、１ を代入
        if (SetTouchCounter == 0)
        {
            // Otherwise touchCounter, starting at 1, could never equal 0 and the action would
            // never start.
            SetTouchCounter = 1;
        }
    }

    void Update()
    {
        if (ActionFlag == true)
        {
            // The limit counts frames, so MoveLimit 3 moves for three frames whatever their
            // length.
            if (MoveLimit > count)
            {
                MoveingObject.transform.Translate(Time.deltaTime * SpeedParam * direction);
                count += 1;
            }
            else
                Destroy(DestroyTarget);
        }

    }

    void OnTriggerEnter(Collider other)
    {
        //ぶつかったObjectが"Player"だった場合
        if (other.name == PlayerObject.gameObject.name)
        {
            //ぶつかったObject(Player)がSetTouchCounter回触れていなければ、touchCounterに１を足す。
            if (touchCounter < SetTouchCounter)
            {
                touchCounter += 1;
            }
            else if (touchCounter == SetTouchCounter)
            {
                ActionFlag = true;
                // Pushing past SetTouchCounter makes later touches match neither branch, so the
                // action starts only once.
                touchCounter += 1;
            }

        }
    }
}
