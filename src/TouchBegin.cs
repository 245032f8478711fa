/*
 * Prints the current minute, second and millisecond each time HaveTouch is called.
 */
using UnityEngine;
using System;

public class TouchBegin : MonoBehaviour {

    public void HaveTouch()
    {
        string tostr = DateTime.Now.Minute + ":" + DateTime.Now.Second + ":" + DateTime.Now.Millisecond;
        print(tostr);
    }

}
