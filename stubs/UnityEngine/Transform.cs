// Stand-in for Unity: position, yaw and hierarchy. Things turn only about the vertical axis.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World position adds each ancestor's offset turned by its summed yaw, with no scale; Rotate
    /// only adds axis times angle to the Euler angles, which matches Unity's local-space Rotate
    /// only for turns about the vertical axis.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 local;
        Vector3 euler;

        public Transform parent => parentTransform;

        public Vector3 localPosition
        {
            get => local;
            set => local = value;
        }

        /// <summary>
        /// Each angle reads back in [0, 360).
        /// </summary>
        public Vector3 localEulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        float yaw => (parent == null ? 0 : parent.yaw) + euler.y;

        public Vector3 position
        {
            get => parent == null ? local : parent.position + Turn(local, parent.yaw);
            set => local = parent == null ? value : Turn(value - parent.position, -parent.yaw);
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            float turn = yaw;
            if (parent == null)
            {
                Engine.roots.Remove(gameObject);
            }
            else
            {
                parent.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent == null)
            {
                Engine.roots.Add(gameObject);
            }
            else
            {
                newParent.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = world;
                localEulerAngles = new Vector3(euler.x, turn - (newParent == null ? 0 : newParent.yaw), euler.z);
            }
        }

        public void Rotate(Vector3 axis, float angle)
        {
            localEulerAngles += axis * angle;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? (angle + 360f) % 360f : angle;
        }

        /// <summary>
        /// Turns v about the vertical axis, clockwise seen from above as Unity does.
        /// </summary>
        static Vector3 Turn(Vector3 v, float degrees)
        {
            double radians = degrees * Math.PI / 180;
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            return new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
        }
    }
}
