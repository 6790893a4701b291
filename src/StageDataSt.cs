/*
 * Serializable struct wrapping one array of wave GameObjects.
 */
using UnityEngine;

[System.Serializable]
public struct StageDataSt
{
    public GameObject[] WaveObj;
}
