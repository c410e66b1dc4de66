// Stand-in for the iTween tweening library (outside code, not available here): a small tween engine
// written from the game's calls. Each tween is an iTween component added to the tweened GameObject and
// advanced in Update by Time.deltaTime (Move/Rotate/Scale/Fade/Value/Shake, To/From/Add/By), with the
// named eases, looptype, delay and the onstart/onupdate/oncomplete callbacks sent by name to the scripts
// of their target GameObject. Hash keys are read without regard to case ("Time", "Scale", "OnComplete").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Launch lower-cases the hash keys, adds an iTween component to the target and records it in the
/// static tweens list; a From tween is prepared and applied at 0 right away. Each Update adds the
/// frame time to elapsed and waits out the delay. On the first frame after the delay, the tween
/// finishes older started tweens of the same type on that object (ValueTo tweens excepted),
/// prepares its start and end values and fires onstart. After that, each frame eases elapsed/time
/// and Apply writes the position, angles, scale, alpha or current value. A finished or stopped
/// tween leaves the list and destroys its component.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInQuad,
		easeInOutQuad,
		easeInCubic,
		easeInSine,
		easeOutSine,
		easeInOutSine,
		easeInExpo,
		easeOutExpo,
		easeInCirc,
		easeInBack,
		easeOutBack,
		easeInOutBack,
		easeOutBounce,
		easeOutElastic,
		easeInOutElastic,
		linear,
		spring
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	// every tween not yet finished or stopped, on any object
	public static List<iTween> tweens = new List<iTween>();
	// the last alpha a fade gave each object (also kept for objects with nothing coloured to fade)
	public static Dictionary<GameObject, float> alphas = new Dictionary<GameObject, float>();

	public string type;      // move, rotate, scale, fade, value, shake
	public string method;    // to, from, add, by
	public Hashtable args;
	public float time = 1f;
	public float delay;
	public EaseType easeType = EaseType.easeOutExpo;
	public LoopType loopType = LoopType.none;
	public bool isLocal;
	public bool ignoreTimeScale;
	public float elapsed;
	public bool started;
	public bool done;

	Vector3 vStart, vEnd;
	Vector3[] path;
	object valueFrom, valueTo, current;
	bool prepared;
	/// <summary>
	/// Shake offsets come from this generator with a fixed seed of 1, so the same run of tweens
	/// shakes the same way every time, unlike iTween, which draws its shake offsets from
	/// UnityEngine.Random.
	/// </summary>
	static System.Random shakeRandom = new System.Random(1);

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hashTable = new Hashtable(args.Length / 2);
		if (args.Length % 2 != 0)
		{
			Debug.LogError("iTween.Hash: odd number of arguments; keys and values must come in pairs.");
			return hashTable;
		}
		for (int i = 0; i < args.Length - 1; i += 2)
		{
			hashTable[args[i]] = args[i + 1];
		}
		return hashTable;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", "to"); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, "move", "from"); }
	public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, args, "move", "add"); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "move", "by"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", "to"); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, args, "rotate", "add"); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", "by"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", "to"); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, "scale", "from"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade", "to"); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, "fade", "from"); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value", "to"); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, "shake", "to"); }

	// stops (and removes) every tween running on that object
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in TweensOn(target))
		{
			tween.Finish();
		}
	}

	static List<iTween> TweensOn(GameObject target)
	{
		tweens.RemoveAll(t => t == null || t.done);
		List<iTween> list = new List<iTween>();
		if (target == null)
		{
			return list;
		}
		foreach (iTween tween in tweens)
		{
			if (tween.gameObject == target)
			{
				list.Add(tween);
			}
		}
		return list;
	}

	static iTween Launch(GameObject target, Hashtable args, string type, string method)
	{
		if (target == null)
		{
			Debug.LogError("iTween: no target object for " + type + " " + method);
			return null;
		}
		Hashtable clean = new Hashtable();
		if (args != null)
		{
			foreach (DictionaryEntry entry in args)
			{
				string key = entry.Key.ToString().ToLowerInvariant();
				if (key == "easytype")
				{
					key = "easetype";
				}
				if (key == "a")
				{
					key = "alpha";
				}
				clean[key] = entry.Value;
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.method = method;
		tween.args = clean;
		tween.time = clean.Contains("time") ? Num(clean["time"]) : 1f;
		tween.delay = clean.Contains("delay") ? Num(clean["delay"]) : 0f;
		tween.easeType = Ease(clean["easetype"]);
		tween.loopType = Loop(clean["looptype"]);
		tween.isLocal = clean.Contains("islocal") && Convert.ToBoolean(clean["islocal"], CultureInfo.InvariantCulture);
		tween.ignoreTimeScale = clean.Contains("ignoretimescale") && Convert.ToBoolean(clean["ignoretimescale"], CultureInfo.InvariantCulture);
		if (!tweens.Contains(tween))
		{
			tweens.Add(tween);
		}
		if (method == "from")
		{
			// a From tween puts the object at the given values at once and later eases back
			tween.Prepare();
			tween.Apply(0f);
		}
		return tween;
	}

	void Awake()
	{
		if (!tweens.Contains(this))
		{
			tweens.Add(this);
		}
	}

	void OnDestroy()
	{
		tweens.Remove(this);
	}

	void Update()
	{
		if (done || args == null)
		{
			return;
		}
		float dt = Time.deltaTime;
		if (ignoreTimeScale)
		{
			// With ignoretimescale, the step is the scaled frame time divided back by the time
			// scale (0.01 s at scale 0.5 gives 0.02 s), or UnityStandIn.Engine.FrameTime when the
			// scale is 0. iTween itself times such tweens by real time since startup.
			dt = Time.timeScale > 0f ? Time.deltaTime / Time.timeScale : UnityStandIn.Engine.FrameTime;
		}
		elapsed += dt;
		if (elapsed < delay)
		{
			return;
		}
		if (!started)
		{
			started = true;
			// a newer tween of the same kind takes the object over from older running ones
			foreach (iTween other in TweensOn(gameObject))
			{
				if (other != this && other.started && other.type == type && type != "value")
				{
					other.Finish();
				}
			}
			if (!prepared)
			{
				Prepare();
			}
			Callback("onstart", args["onstartparams"]);
			if (done)
			{
				return;
			}
		}
		float run = elapsed - delay;
		if (time <= 0f || loopType == LoopType.none)
		{
			float percentage = time > 0f ? run / time : 1f;
			if (percentage >= 1f)
			{
				Apply(1f);
				done = true;
				Callback("onupdate", UpdateValue());
				Callback("oncomplete", args["oncompleteparams"]);
				Finish();
				return;
			}
			Apply(percentage);
		}
		else
		{
			float cycles = run / time;
			float fraction = cycles - (float)Math.Floor(cycles);
			if (loopType == LoopType.pingPong && ((long)Math.Floor(cycles)) % 2 == 1)
			{
				fraction = 1f - fraction;
			}
			Apply(fraction);
		}
		Callback("onupdate", UpdateValue());
	}

	void Finish()
	{
		done = true;
		tweens.Remove(this);
		if (this != null)
		{
			enabled = false;
			Destroy(this);
		}
	}

	// works out start and end values (when the tween begins, or at once for From tweens)
	void Prepare()
	{
		prepared = true;
		Transform tr = transform;
		switch (type)
		{
			case "move":
			case "shake":
			{
				Vector3 current = isLocal ? tr.localPosition : tr.position;
				vStart = current;
				if (type == "shake")
				{
					vEnd = Amount(Vector3.zero);
				}
				else if (method == "add" || method == "by")
				{
					vEnd = current + Amount(Vector3.zero);
				}
				else if (args.Contains("path"))
				{
					path = PathOf(args["path"], current);
					vEnd = path != null ? path[path.Length - 1] : current;
				}
				else
				{
					Vector3 given = Target("position", current, false);
					if (method == "from")
					{
						vStart = given;
						vEnd = current;
					}
					else
					{
						vEnd = given;
					}
				}
				break;
			}
			case "rotate":
			{
				Vector3 current = isLocal ? tr.localEulerAngles : tr.eulerAngles;
				vStart = current;
				if (method == "add")
				{
					vEnd = current + Amount(Vector3.zero);
				}
				else if (method == "by")
				{
					vEnd = current + Amount(Vector3.zero) * 360f;
				}
				else
				{
					Vector3 given = Target("rotation", current, true);
					// the shorter way round on each axis
					vEnd = new Vector3(current.x + DeltaAngle(current.x, given.x), current.y + DeltaAngle(current.y, given.y), current.z + DeltaAngle(current.z, given.z));
				}
				break;
			}
			case "scale":
			{
				Vector3 current = tr.localScale;
				Vector3 given = Target("scale", current, false);
				if (method == "from")
				{
					vStart = given;
					vEnd = current;
				}
				else
				{
					vStart = current;
					vEnd = given;
				}
				break;
			}
			case "fade":
			{
				float current = GetAlpha(gameObject);
				float given = args.Contains("alpha") ? Num(args["alpha"]) : (args.Contains("amount") ? Num(args["amount"]) : 0f);
				if (method == "from")
				{
					valueFrom = given;
					valueTo = current;
				}
				else
				{
					valueFrom = current;
					valueTo = given;
				}
				break;
			}
			case "value":
			{
				valueFrom = args["from"];
				valueTo = args["to"];
				if (IsNumber(valueFrom) || IsNumber(valueTo))
				{
					valueFrom = Num(valueFrom);
					valueTo = Num(valueTo);
				}
				break;
			}
		}
	}

	// the eased step at this point of the tween (percentage 0..1)
	void Apply(float percentage)
	{
		if (!prepared)
		{
			return;
		}
		float e = EaseValue(easeType, percentage);
		Transform tr = transform;
		switch (type)
		{
			case "move":
			{
				Vector3 position = path != null ? PathPoint(path, e) : Mix(vStart, vEnd, e);
				if (isLocal)
				{
					tr.localPosition = position;
				}
				else
				{
					tr.position = position;
				}
				break;
			}
			case "shake":
			{
				Vector3 position = vStart;
				if (percentage < 1f)
				{
					float left = 1f - percentage;
					position = vStart + new Vector3(vEnd.x * Jitter() * left, vEnd.y * Jitter() * left, vEnd.z * Jitter() * left);
				}
				if (isLocal)
				{
					tr.localPosition = position;
				}
				else
				{
					tr.position = position;
				}
				break;
			}
			case "rotate":
			{
				Vector3 angles = Mix(vStart, vEnd, e);
				if (isLocal)
				{
					tr.localEulerAngles = angles;
				}
				else
				{
					tr.eulerAngles = angles;
				}
				break;
			}
			case "scale":
				tr.localScale = Mix(vStart, vEnd, e);
				break;
			case "fade":
			{
				SetAlpha(gameObject, Mix((float)valueFrom, (float)valueTo, e));
				break;
			}
			case "value":
				current = Lerp(valueFrom, valueTo, e);
				break;
		}
	}

	// what onupdate is given: the current value for ValueTo, otherwise onupdateparams
	object UpdateValue()
	{
		return type == "value" ? current : args["onupdateparams"];
	}

	static object Lerp(object from, object to, float e)
	{
		if (from is float && to is float)
		{
			return Mix((float)from, (float)to, e);
		}
		if (from is Vector3 && to is Vector3)
		{
			return Mix((Vector3)from, (Vector3)to, e);
		}
		if (from is Vector2 && to is Vector2)
		{
			Vector2 a = (Vector2)from;
			Vector2 b = (Vector2)to;
			return new Vector2(Mix(a.x, b.x, e), Mix(a.y, b.y, e));
		}
		if (from is Color && to is Color)
		{
			Color a = (Color)from;
			Color b = (Color)to;
			return new Color(Mix(a.r, b.r, e), Mix(a.g, b.g, e), Mix(a.b, b.b, e), Mix(a.a, b.a, e));
		}
		// Any other pair, including Rect, which iTween's ValueTo blends, and mismatched types, is
		// not interpolated here: the value stays at from and switches to to only at e = 1. Integer
		// pairs never reach this line because Prepare turns numbers into floats.
		return e >= 1f ? to : from;
	}

	// from a to b by e, unclamped (eases overshoot), exactly b at e = 1
	static float Mix(float a, float b, float e)
	{
		return a * (1f - e) + b * e;
	}

	static Vector3 Mix(Vector3 a, Vector3 b, float e)
	{
		return new Vector3(Mix(a.x, b.x, e), Mix(a.y, b.y, e), Mix(a.z, b.z, e));
	}

	// "position"/"rotation"/"scale" as a Vector3 or a Transform, else the current value with x, y, z replaced
	Vector3 Target(string key, Vector3 current, bool angles)
	{
		object given = args[key];
		if (given is Transform)
		{
			Transform other = (Transform)given;
			if (key == "scale")
			{
				return other.localScale;
			}
			if (angles)
			{
				return isLocal ? other.localEulerAngles : other.eulerAngles;
			}
			return isLocal ? other.localPosition : other.position;
		}
		if (given is Vector3)
		{
			return (Vector3)given;
		}
		if (given is Vector2)
		{
			Vector2 v = (Vector2)given;
			return new Vector3(v.x, v.y, current.z);
		}
		Vector3 result = current;
		if (args.Contains("x")) result.x = Num(args["x"]);
		if (args.Contains("y")) result.y = Num(args["y"]);
		if (args.Contains("z")) result.z = Num(args["z"]);
		return result;
	}

	// "amount" as a Vector3, else x, y, z added to the given base
	Vector3 Amount(Vector3 baseValue)
	{
		if (args["amount"] is Vector3)
		{
			return (Vector3)args["amount"];
		}
		Vector3 result = baseValue;
		if (args.Contains("x")) result.x = Num(args["x"]);
		if (args.Contains("y")) result.y = Num(args["y"]);
		if (args.Contains("z")) result.z = Num(args["z"]);
		return result;
	}

	Vector3[] PathOf(object value, Vector3 current)
	{
		List<Vector3> points = new List<Vector3>();
		points.Add(current);
		if (value is Vector3[])
		{
			points.AddRange((Vector3[])value);
		}
		else if (value is Transform[])
		{
			foreach (Transform node in (Transform[])value)
			{
				points.Add(isLocal ? node.localPosition : node.position);
			}
		}
		else
		{
			Debug.Log("iTween: MoveTo got no path nodes, so " + name + " stays where it is.");
			return null;
		}
		return points.ToArray();
	}

	// Catmull-Rom curve through the nodes, t 0..1 over the whole path
	static Vector3 PathPoint(Vector3[] points, float t)
	{
		int segments = points.Length - 1;
		if (segments < 1)
		{
			return points[0];
		}
		float s = t * segments;
		int i = Math.Max(0, Math.Min(segments - 1, (int)Math.Floor(s)));
		float u = s - i;
		Vector3 p0 = points[Math.Max(i - 1, 0)];
		Vector3 p1 = points[i];
		Vector3 p2 = points[i + 1];
		Vector3 p3 = points[Math.Min(i + 2, segments)];
		return (p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * (u * u) + (p1 * 3f - p0 - p2 * 3f + p3) * (u * u * u)) * 0.5f;
	}

	static float Jitter()
	{
		return (float)(shakeRandom.NextDouble() * 2.0 - 1.0);
	}

	static float DeltaAngle(float from, float to)
	{
		float d = (to - from) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	// ---- alpha of an object and its children: UI Graphic, SpriteRenderer, renderer material, or any
	// component with a Color "color" (GUITexture, GUIText, TextMesh where the engine has one)
	public static float GetAlpha(GameObject go)
	{
		foreach (Component c in go.GetComponentsInChildren<Component>())
		{
			Color? color = ColorOf(c);
			if (color.HasValue)
			{
				return color.Value.a;
			}
		}
		return alphas.ContainsKey(go) ? alphas[go] : 1f;
	}

	public static void SetAlpha(GameObject go, float alpha)
	{
		alphas[go] = alpha;
		foreach (Component c in go.GetComponentsInChildren<Component>())
		{
			Color? color = ColorOf(c);
			if (color.HasValue)
			{
				Color changed = color.Value;
				changed.a = alpha;
				SetColorOf(c, changed);
			}
		}
	}

	static Color? ColorOf(Component c)
	{
		if (c == null || c is Transform || c is iTween)
		{
			return null;
		}
		if (c is UnityEngine.UI.Graphic)
		{
			return ((UnityEngine.UI.Graphic)c).color;
		}
		if (c is SpriteRenderer)
		{
			return ((SpriteRenderer)c).color;
		}
		if (c is Renderer)
		{
			Material material = ((Renderer)c).material;
			return material != null ? (Color?)material.color : null;
		}
		PropertyInfo property = c.GetType().GetProperty("color", BindingFlags.Instance | BindingFlags.Public);
		if (property != null && property.PropertyType == typeof(Color) && property.CanRead && property.CanWrite)
		{
			return (Color)property.GetValue(c, null);
		}
		FieldInfo field = c.GetType().GetField("color", BindingFlags.Instance | BindingFlags.Public);
		if (field != null && field.FieldType == typeof(Color))
		{
			return (Color)field.GetValue(c);
		}
		return null;
	}

	static void SetColorOf(Component c, Color color)
	{
		if (c is UnityEngine.UI.Graphic)
		{
			((UnityEngine.UI.Graphic)c).color = color;
		}
		else if (c is SpriteRenderer)
		{
			((SpriteRenderer)c).color = color;
		}
		else if (c is Renderer)
		{
			((Renderer)c).material.color = color;
		}
		else
		{
			PropertyInfo property = c.GetType().GetProperty("color", BindingFlags.Instance | BindingFlags.Public);
			if (property != null)
			{
				property.SetValue(c, color, null);
			}
			else
			{
				c.GetType().GetField("color", BindingFlags.Instance | BindingFlags.Public).SetValue(c, color);
			}
		}
	}

	// ---- callbacks: the method of that name on every script of the target (the tweened object when no
	// target is given), public or not, given the value converted to its parameter type
	void Callback(string key, object value)
	{
		object methodName = args[key];
		if (methodName == null)
		{
			return;
		}
		object target = args[key + "target"];
		GameObject receiver = gameObject;
		if (target is GameObject)
		{
			receiver = (GameObject)target;
		}
		else if (target is Component)
		{
			receiver = ((Component)target).gameObject;
		}
		Send(receiver, methodName.ToString(), value);
	}

	static void Send(GameObject receiver, string methodName, object value)
	{
		if (receiver == null)
		{
			return;
		}
		foreach (MonoBehaviour script in receiver.GetComponentsInChildren<MonoBehaviour>())
		{
			if (script == null || script is iTween || script.gameObject != receiver)
			{
				continue;
			}
			MethodInfo method = FindMethod(script.GetType(), methodName);
			if (method == null)
			{
				continue;
			}
			ParameterInfo[] parameters = method.GetParameters();
			object[] callArgs = parameters.Length == 0 ? new object[0] : new object[] { ConvertTo(value, parameters[0].ParameterType) };
			object result = method.Invoke(script, callArgs);
			if (result is IEnumerator)
			{
				script.StartCoroutine((IEnumerator)result);
			}
		}
	}

	static MethodInfo FindMethod(Type type, string methodName)
	{
		for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (m.Name == methodName && m.GetParameters().Length <= 1)
				{
					return m;
				}
			}
		}
		return null;
	}

	static object ConvertTo(object value, Type type)
	{
		if (value == null)
		{
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}
		if (type.IsInstanceOfType(value))
		{
			return value;
		}
		if (type == typeof(string))
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		if (IsNumber(value))
		{
			if (type == typeof(int))
			{
				return (int)Math.Round(Convert.ToDouble(value, CultureInfo.InvariantCulture));
			}
			if (type == typeof(long))
			{
				return (long)Math.Round(Convert.ToDouble(value, CultureInfo.InvariantCulture));
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
		return value;
	}

	// ---- numbers, ease and loop names
	static bool IsNumber(object o)
	{
		return o is int || o is float || o is double || o is long || o is short || o is byte || o is decimal || o is uint;
	}

	static float Num(object o)
	{
		return o == null ? 0f : Convert.ToSingle(o, CultureInfo.InvariantCulture);
	}

	static EaseType Ease(object o)
	{
		if (o == null)
		{
			return EaseType.easeOutExpo;
		}
		if (o is EaseType)
		{
			return (EaseType)o;
		}
		EaseType ease;
		if (Enum.TryParse<EaseType>(o.ToString(), true, out ease) && Enum.IsDefined(typeof(EaseType), ease))
		{
			return ease;
		}
		Debug.Log("iTween: unknown ease type " + o + ", using easeOutExpo.");
		return EaseType.easeOutExpo;
	}

	static LoopType Loop(object o)
	{
		if (o == null)
		{
			return LoopType.none;
		}
		if (o is LoopType)
		{
			return (LoopType)o;
		}
		LoopType loop;
		if (Enum.TryParse<LoopType>(o.ToString(), true, out loop) && Enum.IsDefined(typeof(LoopType), loop))
		{
			return loop;
		}
		return LoopType.none;
	}

	// the ease curves, 0 at t = 0 and 1 at t = 1
	public static float EaseValue(EaseType ease, float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.linear:
				return t;
			case EaseType.easeInQuad:
				return t * t;
			case EaseType.easeInOutQuad:
				return t < 0.5f ? 2f * t * t : 1f - (2f - 2f * t) * (2f - 2f * t) / 2f;
			case EaseType.easeInCubic:
				return t * t * t;
			case EaseType.easeInSine:
				return 1f - MathF.Cos(t * MathF.PI / 2f);
			case EaseType.easeOutSine:
				return MathF.Sin(t * MathF.PI / 2f);
			case EaseType.easeInOutSine:
				return (1f - MathF.Cos(t * MathF.PI)) / 2f;
			case EaseType.easeInExpo:
				return t <= 0f ? 0f : MathF.Pow(2f, 10f * (t - 1f));
			case EaseType.easeOutExpo:
				return t >= 1f ? 1f : 1f - MathF.Pow(2f, -10f * t);
			case EaseType.easeInCirc:
				return 1f - MathF.Sqrt(Math.Max(0f, 1f - t * t));
			case EaseType.easeInBack:
				return t * t * ((back + 1f) * t - back);
			case EaseType.easeOutBack:
			{
				float u = t - 1f;
				return 1f + u * u * ((back + 1f) * u + back);
			}
			case EaseType.easeInOutBack:
			{
				float s = back * 1.525f;
				float u = 2f * t;
				if (u < 1f)
				{
					return u * u * ((s + 1f) * u - s) / 2f;
				}
				u -= 2f;
				return (u * u * ((s + 1f) * u + s) + 2f) / 2f;
			}
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeOutElastic:
				if (t <= 0f || t >= 1f)
				{
					return t <= 0f ? 0f : 1f;
				}
				return MathF.Pow(2f, -10f * t) * MathF.Sin((t * 10f - 0.75f) * (2f * MathF.PI / 3f)) + 1f;
			case EaseType.easeInOutElastic:
			{
				if (t <= 0f || t >= 1f)
				{
					return t <= 0f ? 0f : 1f;
				}
				float w = 2f * MathF.PI / 4.5f;
				if (t < 0.5f)
				{
					return -(MathF.Pow(2f, 20f * t - 10f) * MathF.Sin((20f * t - 11.125f) * w)) / 2f;
				}
				return MathF.Pow(2f, -20f * t + 10f) * MathF.Sin((20f * t - 11.125f) * w) / 2f + 1f;
			}
			case EaseType.spring:
				// a damped swing that overshoots and settles exactly on 1
				return 1f - MathF.Cos(4.5f * MathF.PI * t) * MathF.Exp(-6f * t);
		}
		return t;
	}

	static float Bounce(float t)
	{
		const float k = 7.5625f;
		const float d = 2.75f;
		if (t < 1f / d)
		{
			return k * t * t;
		}
		if (t < 2f / d)
		{
			t -= 1.5f / d;
			return k * t * t + 0.75f;
		}
		if (t < 2.5f / d)
		{
			t -= 2.25f / d;
			return k * t * t + 0.9375f;
		}
		t -= 2.625f / d;
		return k * t * t + 0.984375f;
	}
}
