/*
 * Each frame, pulls every live particle of the attached ParticleSystem toward the origin of
 * targetTransform. A particle covers the fraction speed of its remaining distance per frame. The
 * target point is computed once in Awake in this object's local space, so later moves of the
 * target are not followed.
 */
using UnityEngine;

public class ParticleTarget : MonoBehaviour
{
    public Transform targetTransform;
    public float speed;

    private Vector3 targetPosition;

    ParticleSystem particleSys;
    ParticleSystem.Particle[] particles;

    // Use this for initialization
    void Awake()
    {
        particleSys = GetComponent<ParticleSystem>();
        if (particleSys)
        {
            // Sizing the buffer to maxParticles lets GetParticles return every live particle.
            particles = new ParticleSystem.Particle[particleSys.main.maxParticles];

            if (targetTransform)
            {
                Vector3 world = targetTransform.TransformPoint(Vector3.zero);
                targetPosition = transform.InverseTransformPoint(world);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!targetTransform)
            return;

        if (particleSys)
        {
            int numAlive = particleSys.GetParticles(particles);

            for (int i = 0; i < numAlive; ++i)
            {
                // Lerp moves each particle part of the way: speed 0.1 covers 10% of the gap per
                // frame, and 1 snaps it onto the target.
                particles[i].position = Vector3.Lerp(particles[i].position, targetPosition, speed);
            }

            particleSys.SetParticles(particles, numAlive);
        }
    }
}
