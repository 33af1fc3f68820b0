/*
 * Parameterless UnityEvent subtype, serving as Turn's shared launch signal.
 */
using UnityEngine;
using UnityEngine.Events;

public class FireMe: UnityEvent
{
   
}
