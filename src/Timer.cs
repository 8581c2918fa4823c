/*
 * An empty script, used as the plough's TimerController.
 */
using UnityEngine;
[System.Serializable]
public  class Timer:MonoBehaviour{
}
