/*
 * Shows this object's mesh only during one window of a repeating cycle: Update adds frame time to
 * timer, wraps it back into one cycle of TotalAnimationTime, and enables the MeshRenderer while
 * timer lies in [StartTime, StartTime + Duration).
 */
using UnityEngine;

namespace Tiled2Unity
{
    public class TileAnimator : MonoBehaviour
    {
        private float timer;

        public float StartTime = -1.0f;
        public float Duration = -1.0f;
        public float TotalAnimationTime = -1.0f;

        void Start()
        {
            timer = 0;
        }

        void Update()
        {
            this.timer += Time.deltaTime;

            // Keep timer within a single animation cycle
            while (this.timer > this.TotalAnimationTime)
            {
                // Example: TotalAnimationTime 1.0 and timer 2.3 loop twice to leave 0.3.
                this.timer -= this.TotalAnimationTime;
            }

            MeshRenderer mesh = this.gameObject.GetComponent<MeshRenderer>();
            // The enabled flag is only written when it actually changes.
            bool prevEnabled = mesh.enabled;
            if (this.timer >= this.StartTime && this.timer < (this.StartTime + this.Duration))
            {
                // Show ourselves
                if (prevEnabled == false)
                {
                    mesh.enabled = true;
                }
            }
            else
            {
                if (prevEnabled == true)
                {
                    mesh.enabled = false;
                }
            }
        }
    }
}
