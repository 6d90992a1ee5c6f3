using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: each test starts from an empty scene, cleared PlayerPrefs and the
/// game's static fields (its scripts' and the Standard Assets' MouseLook) as they were at start, then
/// builds the objects a scene would hold.
/// </summary>
public abstract class HostTest
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = typeof(Score).Assembly.GetTypes().Append(typeof(MouseLook))
		.Where(t => !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))))
		.ToList();

	static object Copy(object value)
	{
		return value is IList list && value.GetType().IsGenericType ? Activator.CreateInstance(value.GetType(), list) : value;
	}

	protected HostTest()
	{
		Engine.Reset();
		foreach (var s in statics) s.Key.SetValue(null, Copy(s.Value));
		QualitySettings.SetQualityLevel(3);
	}

	/// <summary>A scene object with the named components.</summary>
	protected static GameObject Make(string name, params Type[] components)
	{
		return new GameObject(name, components);
	}

	/// <summary>Missing art: a blank placeholder asset.</summary>
	protected static T Art<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	/// <summary>Runs one frame and fails on anything a script threw.</summary>
	protected static void Frame(int count = 1)
	{
		Engine.Frames(count);
		Assert.Empty(Engine.errors);
	}

	/// <summary>Runs frames for the given seconds and fails on anything a script threw.</summary>
	protected static void Run(float seconds)
	{
		Engine.RunFor(seconds);
		Assert.Empty(Engine.errors);
	}
}
