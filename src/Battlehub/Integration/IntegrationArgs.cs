/*
 * Carries a GameObject and an optional Mesh through an integration step, with a Cancel flag that a
 * handler can set to stop it.
 */
using UnityEngine;

namespace Battlehub.Integration
{
    public class IntegrationArgs
    {
        public GameObject GameObject;
        public Mesh Mesh;
        /// <summary>
        /// Starts false, and none of the constructors set it.
        /// </summary>
        public bool Cancel;

        public IntegrationArgs()
        {

        }

        public IntegrationArgs(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        public IntegrationArgs(GameObject gameObject, Mesh mesh)
        {
            GameObject = gameObject;
            Mesh = mesh;
        }
    }

}
