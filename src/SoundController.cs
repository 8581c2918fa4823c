/*
 * Holds the audio source that the menu's button sounds count on.
 */
using UnityEngine;
[System.Serializable]
public  class SoundController:MonoBehaviour{
public  AudioSource ButtonAudioSource;
}
