using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets the example's scene, still inactive, and unloads it after.
public abstract class Scene : IDisposable
{
	protected Demo d;

	protected Scene()
	{
		Engine.Reset();
		d = new Demo();
	}

	public void Dispose()
	{
		Engine.Reset();
	}

	protected static void Until(float time)
	{
		while (Time.time < time - 0.001f)
			Engine.Step(0.02f);
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual);
	}
}
