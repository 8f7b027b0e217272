/*
 * A component with no fields or methods; attaching it adds no behaviour.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class README : MonoBehaviour
{
}
