/*
 * An empty script, added to the tractor as the plough's TrHandler.
 */
using UnityEngine;
[System.Serializable]
public  class TracterHandler:MonoBehaviour{
}
