/*
 * The constructor rebuilds the scene before each test; each test then advances Time and sends
 * collision messages by hand, asserting positions, velocities and object lifetimes.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class GameTests
{
    public GameTests() => Build();

    [Fact]
    public void Run()
    {
        Time.Step(1);
        Box.isMove = false;
        Time.Step(1);
        Assert.Equal(2, elephant.transform.position.x);
    }

    [Theory]
    [InlineData(5, 5)]
    [InlineData(0, 0)]
    public void Jump(float x, float push)
    {
        Input.touches = [new Touch { position = new Vector3(x, -4) }];
        Time.Step(.5f);
        elephant.SendMessage("OnCollisionStay", top);
        Assert.Equal(new Vector3(push, push), elephant.rigidbody.velocity);
    }

    [Fact]
    public void Death()
    {
        Time.Step(1);
        elephant.SendMessage("OnCollisionEnter", spacer);
        // Hitting the spacer twice must still spawn only one head.
        elephant.SendMessage("OnCollisionEnter", spacer);
        var head = Assert.Single(GameObject.all, g => g.name == "head");
        Assert.True(popUp.activeSelf && !elephant.activeSelf && head.rigidbody.velocity.y > 0);
        Assert.Equal(elephant.transform.position, head.transform.position);
        // By this step the head's destroy time must have passed, so Step removes it.
        Time.Step(5);
        Assert.DoesNotContain(head, GameObject.all);
    }

    [Fact]
    public void Cloud()
    {
        var at = cloud.transform;
        Time.Step(1);
        Assert.Equal(-6, at.position.x);
        // Once the cloud is past the left edge, one step is expected to move it to x 26 with a new
        // height and speed.
        at.position = new Vector3(-23, 0);
        Time.Step(1);
        Assert.True(at.position.x == 26 && at.position.y is >= 1 and <= 3 && cloud.speed is >= -5 and <= -1);
    }

    [Fact]
    public void BoxSlides()
    {
        Time.Step(1);
        Time.Step(1);
        Assert.Equal(-2.5f, box.transform.position.x);
    }
}
