using System;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class EffectsTests : Play
{
    [Fact]
    public void Material_factory_caches_one_material_per_shader_and_disposes_them()
    {
        var factory = new MaterialFactory();
        var bar = factory.Get("Hidden/Post FX/Bar");
        Assert.Equal("PostFX - Bar", bar.name);
        Assert.Equal(HideFlags.DontSave, bar.hideFlags);
        Assert.Equal("Hidden/Post FX/Bar", bar.shader.name);
        Assert.Same(bar, factory.Get("Hidden/Post FX/Bar"));
        Assert.Equal("PostFX - Plain", factory.Get("Plain").name);
        factory.Dispose();
        // The frame lets the host carry out the destruction that Dispose asked for before bar is
        // tested as destroyed.
        Host.Frame();
        Assert.False(bar);
        Assert.NotSame(bar, factory.Get("Hidden/Post FX/Bar"));
    }

    [Fact]
    public void Material_factory_throws_for_a_missing_shader_and_caches_nothing()
    {
        var factory = new MaterialFactory();
        Assert.Throws<ArgumentException>(() => factory.Get(""));
        // Asking twice shows that a failed lookup caches nothing that could stop the second call
        // from throwing.
        Assert.Throws<ArgumentException>(() => factory.Get(""));
    }

    [Fact]
    public void Wheel_spins_on_the_arrows_and_shows_its_clamped_motion()
    {
        var wheel = Add<ExampleWheelController>();
        var body = wheel.gameObject.AddComponent<Rigidbody>();
        wheel.acceleration = 50f;
        wheel.motionVectorRenderer = Add<Renderer>();
        var material = wheel.motionVectorRenderer.material;
        Host.Frame();
        Assert.Equal(100f, body.maxAngularVelocity);
        Host.SetKey(KeyCode.UpArrow, true);
        // At acceleration 50, five frames of 0.1 s give spin 50 × 0.5 = 25 on the negative x axis.
        // The shown amount 0.25 is that spin over 100.
        Host.Frames(5, 0.1f);
        Assert.Equal(-25f, body.angularVelocity.x, 3);
        Assert.Equal(0.25f, material.GetFloat("_MotionAmount"), 3);
        // Twenty more frames would reach −125, but the stub caps the spin at maxAngularVelocity
        // 100. The amount stays at its 0.25 cap.
        Host.Frames(20, 0.1f);
        Assert.Equal(-100f, body.angularVelocity.x, 3);
        Assert.Equal(0.25f, material.GetFloat("_MotionAmount"), 3);
        Host.SetKey(KeyCode.UpArrow, false);
        Host.SetKey(KeyCode.DownArrow, true);
        // Reversing for 22 frames adds 50 × 2.2 = 110, so the spin goes from −100 to 10, and the
        // amount follows as −10 / 100 = −0.1.
        Host.Frames(22, 0.1f);
        Assert.Equal(10f, body.angularVelocity.x, 3);
        Assert.Equal(-0.1f, material.GetFloat("_MotionAmount"), 3);
    }

    [Fact]
    public void Touch_pushes_the_body_away_from_the_touched_point_with_falling_force()
    {
        var cam = Obj("Main Camera", "MainCamera");
        cam.AddComponent<Camera>().orthographicSize = 5.4f;
        cam.transform.position = new Vector3(0f, 0f, -10f);
        var blast = Add<ExplosionForce2D>();
        var body = blast.gameObject.AddComponent<Rigidbody2D>();
        // With simulated off, the host does not move the body by its velocity, so the velocity
        // read below is only the push.
        body.simulated = false;
        blast.Power = 5f;
        blast.Radius = 4f;
        Screen.SetResolution(1920, 1080, true);
        Host.Frame();
        // A moved touch must not trigger the blast; only a touch that began does.
        Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(860f, 540f) });
        Host.Frame();
        Assert.Equal(0f, body.velocity.x);
        // The touch lies 100 pixels left of the 960-pixel screen centre. With orthographic size
        // 5.4 over 1080 pixels, that is one world unit, so the push points along positive x.
        Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(860f, 540f) });
        Host.Frame();
        Assert.Equal(375f, body.velocity.x, 2);
        Assert.Equal(0f, body.velocity.y, 3);
    }

    [Fact]
    public void Explosion_force_is_nothing_at_or_past_the_radius()
    {
        var body = Obj().AddComponent<Rigidbody2D>();
        body.transform.position = new Vector3(0f, 3f, 0f);
        ExplosionForce2D.AddExplosionForce(body, 100f, new Vector3(), 4f);
        // At distance 3 inside radius 4, 25 matches 100 scaled by 1 − 3/4 at mass 1.
        Assert.Equal(25f, body.velocity.y, 3);
        body.velocity = new Vector2();
        ExplosionForce2D.AddExplosionForce(body, 100f, new Vector3(), 3f);
        // The first call is exactly at the radius and the second is 8 units away, so neither may
        // add any velocity.
        ExplosionForce2D.AddExplosionForce(body, 100f, new Vector3(0f, -5f, 0f), 3f);
        Assert.Equal(0f, body.velocity.y);
    }

    [Fact]
    public void Explosion_test_pushes_the_bodies_in_its_radius_when_it_starts()
    {
        // Each body needs a Collider, since the stub's OverlapSphere finds only Collider
        // components of objects in the scene.
        var near = Obj("near").Also(g => g.AddComponent<Collider>()).AddComponent<Rigidbody>();
        near.transform.position = new Vector3(2f, 0f, 0f);
        var far = Obj("far").Also(g => g.AddComponent<Collider>()).AddComponent<Rigidbody>();
        far.transform.position = new Vector3(6f, 0f, 0f);
        Add<explosiontest>();
        Host.Frame();
        Assert.True(near.velocity.x > 0f && near.velocity.y > 0f);
        Assert.Equal(0f, far.velocity.magnitude);
    }
}
