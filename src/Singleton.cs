/*
 * Each type T gets one static instance on a fresh object named for T.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {

	public static readonly T Instance = new GameObject(typeof(T).Name).AddComponent<T>();
}
