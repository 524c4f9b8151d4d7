using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
    [Fact]
    public void Runs_and_jumps_under_the_stand_in()
    {
        var l = BuildLevel();
        var ground = Obj("ground", "ground");
        Host.Collide(l.player, ground);
        Host.SetAxis("Horizontal", 1f);
        Host.PressButton("Jump");
        Host.Frame();
        var body = l.player.GetComponent<Rigidbody2D>();
        Assert.Equal(l.pc.moveSpeed, body.velocity.x);
        Assert.Equal(l.pc.jumpSpeed, body.velocity.y);
        Host.Frame();
        Assert.True(l.player.transform.position.x > 0f && l.player.transform.position.y > 0f);
        Assert.Empty(Host.Errors);
    }
}
