/*
 * A serializable container holding a single float, Time_Record.
 */
using UnityEngine;

[System.Serializable]
public class Save_Statistics
{
	public float Time_Record;
}
