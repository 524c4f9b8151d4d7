/*
 * Spins a rigidbody wheel with the arrow keys and writes its clamped spin rate into the
 * _MotionAmount property of an optional renderer's material.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    /// <summary>
    /// The property ID is looked up once and reused every frame.
    /// </summary>
    static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }
    public float acceleration;

    public Renderer motionVectorRenderer;

    Rigidbody m_Rigidbody;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        m_Rigidbody.maxAngularVelocity = 100.0f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
            m_Rigidbody.AddRelativeTorque(new Vector3(-1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
        else if (Input.GetKey(KeyCode.DownArrow))
            m_Rigidbody.AddRelativeTorque(new Vector3(1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);

        // Example: an angularVelocity.x of -40 gives 0.4, which is clamped down to 0.25. The sign
        // flip makes forward spin positive.
        float rotationAmount = -m_Rigidbody.angularVelocity.x / 100f;
        if (motionVectorRenderer)
        {
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(rotationAmount, -0.25f, 0.25f));
        }
    }
}
