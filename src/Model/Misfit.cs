/*
 * Declares two model classes: one with only an empty constructor, and one holding five values as
 * plain strings with no parsing or validation.
 */
namespace Calnevel.Model
{
	class Misfit
	{
		public Misfit()
		{
		}
	}

	/// <summary>
	/// Each property only reads or writes its backing field, so values stay exactly as assigned,
	/// including null or non-numeric text.
	/// </summary>
	class Misfit_Today
	{
		string _points;
		public string points
		{
			get {return _points;}
			set {_points = value;}
		}

		string _steps;
		public string steps
		{
			get {return _steps;}
			set {_steps = value;}
		}

		string _calories;
		public string calories 
		{
			get {return _calories;}
			set {_calories = value;}
		}

		string _activityCalories;
		public string activityCalories
		{
			get {return _activityCalories;}
			set {_activityCalories = value;}
		}

		string _distance;
		public string distance
		{
			get {return _distance;}
			set {_distance = value;}
		}

	}
}
