/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using GoogleFu;

public class DataDB : MonoBehaviour {


}
