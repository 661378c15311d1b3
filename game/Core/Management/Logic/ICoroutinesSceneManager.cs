/*
 * Starts a Unity coroutine, taking an owner object alongside the routine.
 */
using System.Collections;
using UnityEngine;

namespace ElleLia.Core.Management.Logic
{
    public interface ICoroutinesSceneManager
    {
        Coroutine StartCoroutine(IEnumerator p_routine, object p_owner);
    }
}
