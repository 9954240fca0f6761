// Stands in for the plant server's database: the plant's entities (BusinessEntities and the
// FarmDatabase.SharedClasses classes) held in memory, read at start from a plain text file whose head says how a
// line reads; a server reads the lines of its own process controller. The services read and store
// entities here; nothing is written back to the file. A backup writes what is held to a file of
// its own (binary serialized), and a restore puts it back.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace PlantServer
{
	public class PlantData
	{
		[Serializable]
		private class Held
		{
			public object Entity;
			public ArrayList Tags;
		}

		private static readonly Assembly[] assemblies = { typeof(UserData).Assembly, typeof(FarmDatabaseResult).Assembly };
		/// <summary>Entity type name as written in the file -> type.</summary>
		private static readonly Hashtable typeNames = new Hashtable();
		private static readonly Regex header = new Regex(
			@"^(?<type>[\w.+]+)(\((?<args>[^)]*)\))?(\s+@(?<tags>\S+))?" +
			@"(\s+in\s+(?<ptype>[\w.+]+)(@(?<ptag>[^(\s]+))?\((?<pprop>\w+)=(?<pval>[^)]*)\)\.(?<member>\w+)(\[(?<key>\w+)\])?)?$");

		/// <summary>The entities of the plant, in the order read or added.</summary>
		private readonly ArrayList top = new ArrayList();
		/// <summary>Every entity read, the ones inside another included, for "in" lines to find.</summary>
		private readonly ArrayList read = new ArrayList();
		/// <summary>Language name -> form name -> field name -> text.</summary>
		private readonly Hashtable texts = new Hashtable();

		/// <summary>
		/// The lines of the file that belong to the server of process controller pcId: the lines
		/// before the first "Plant | id, id, ..." line, the lines after a Plant line naming pcId (or
		/// "*"), and every Text line.
		/// </summary>
		public static PlantData Load(string path, int pcId)
		{
			PlantData data = new PlantData();
			string[] lines = File.ReadAllLines(path);
			bool ours = true;
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				string head = line.Split('|')[0].Trim();
				if (head == "Plant")
				{
					string ids = line.Substring(line.IndexOf('|') + 1).Trim();
					ours = ids == "*" || Array.IndexOf(ids.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries), pcId.ToString()) >= 0;
					continue;
				}
				if (!ours && head != "Text")
					continue;
				try
				{
					data.readLine(line);
				}
				catch (Exception e)
				{
					Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
					throw new InvalidDataException(path + " line " + (i + 1) + ": " + cause.Message, cause);
				}
			}
			return data;
		}

		private void readLine(string line)
		{
			string[] parts = line.Split('|');
			string head = parts[0].Trim();
			if (head == "Text")
			{
				setText(parts[1].Trim(), parts[2].Trim(), parts[3].Trim(), parts[4].Trim());
				return;
			}
			Match m = header.Match(head);
			if (!m.Success)
				throw new FormatException("cannot read '" + head + "'");
			object entity = create(findType(m.Groups["type"].Value), m.Groups["args"].Success ? m.Groups["args"].Value : null);
			for (int i = 1; i < parts.Length; i++)
				assign(entity, parts[i]);
			Held held = new Held { Entity = entity, Tags = new ArrayList(m.Groups["tags"].Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) };
			read.Add(held);
			if (!m.Groups["ptype"].Success)
			{
				top.Add(held);
				return;
			}
			Type parentType = findType(m.Groups["ptype"].Value);
			string parentProperty = m.Groups["pprop"].Value;
			object parent = null;
			foreach (Held candidate in read)
			{
				if (candidate.Entity.GetType() == parentType && (!m.Groups["ptag"].Success || candidate.Tags.Contains(m.Groups["ptag"].Value))
					&& Equals(Get(candidate.Entity, parentProperty), convert(m.Groups["pval"].Value, parentType.GetProperty(parentProperty).PropertyType)))
					parent = candidate.Entity;
			}
			if (parent == null)
				throw new InvalidDataException("no " + parentType.Name + " with " + parentProperty + "=" + m.Groups["pval"].Value + " above this line");
			object member = Get(parent, m.Groups["member"].Value);
			if (m.Groups["key"].Success)
				((IDictionary)member)[Get(entity, m.Groups["key"].Value)] = entity;
			else if (member is IList)
				((IList)member).Add(entity);
			else
				parent.GetType().GetProperty(m.Groups["member"].Value).SetValue(parent, entity, null);
		}

		private static Type findType(string name)
		{
			Type found = typeNames[name] as Type;
			if (found == null)
				typeNames[name] = found = searchType(name);
			return found;
		}

		private static Type searchType(string name)
		{
			foreach (Assembly assembly in assemblies)
			{
				foreach (Type type in assembly.GetTypes())
				{
					if (type.IsPublic || type.IsNestedPublic)
					{
						string fullName = type.FullName;
						if (fullName == name || fullName.EndsWith("." + name))
							return type;
					}
				}
			}
			throw new TypeLoadException("no entity type " + name);
		}

		/// <summary>
		/// New entity: through the constructor whose parameters take the ';'-separated args, or the
		/// parameterless one when there are none.
		/// </summary>
		private static object create(Type type, string args)
		{
			if (args == null)
				return Activator.CreateInstance(type);
			string[] values = args.Trim().Length == 0 ? new string[0] : args.Split(';');
			foreach (ConstructorInfo ctor in type.GetConstructors())
			{
				ParameterInfo[] parameters = ctor.GetParameters();
				if (parameters.Length != values.Length)
					continue;
				object[] arguments = new object[values.Length];
				try
				{
					for (int i = 0; i < values.Length; i++)
						arguments[i] = convert(values[i], parameters[i].ParameterType);
				}
				catch (Exception)
				{
					continue;
				}
				return ctor.Invoke(arguments);
			}
			throw new MissingMethodException(type.Name + " has no constructor taking (" + args + ")");
		}

		/// <summary>
		/// "Property=value" through the entity's setter; "A.B=value" sets B of the object in A; "P_*=value"
		/// sets every property whose name starts with "P_".
		/// </summary>
		private static void assign(object entity, string assignment)
		{
			int eq = assignment.IndexOf('=');
			if (eq < 0)
				throw new FormatException("'" + assignment.Trim() + "' is not Property=value");
			string name = assignment.Substring(0, eq).Trim();
			string value = assignment.Substring(eq + 1).Trim();
			if (name.EndsWith("*"))
			{
				string prefix = name.TrimEnd('*');
				foreach (PropertyInfo property in entity.GetType().GetProperties())
				{
					if (property.Name.StartsWith(prefix) && property.CanWrite)
						property.SetValue(entity, convert(value, property.PropertyType), null);
				}
				return;
			}
			string[] path = name.Split('.');
			object target = entity;
			for (int i = 0; i < path.Length - 1; i++)
				target = Get(target, path[i]);
			PropertyInfo last = target.GetType().GetProperty(path[path.Length - 1]);
			if (last == null)
				throw new MissingMemberException(target.GetType().Name + " has no property " + path[path.Length - 1]);
			last.SetValue(target, convert(value, last.PropertyType), null);
		}

		/// <summary>
		/// A value as written in the file; dates are yyyy-MM-dd[ HH:mm], or today, today-N, today+N (days)
		/// with an optional time of day " HH:mm".
		/// </summary>
		private static object convert(string text, Type type)
		{
			text = text.Trim();
			if (type == typeof(string))
				return text;
			if (type.IsEnum)
				return Enum.Parse(type, text);
			if (type == typeof(DateTime))
			{
				if (text.StartsWith("today"))
				{
					string[] day = text.Split(' ');
					return DateTime.Today.AddDays(day[0].Length > 5 ? int.Parse(day[0].Substring(5), CultureInfo.InvariantCulture) : 0)
						+ (day.Length > 1 ? TimeSpan.Parse(day[1], CultureInfo.InvariantCulture) : TimeSpan.Zero);
				}
				return DateTime.Parse(text, CultureInfo.InvariantCulture);
			}
			if (type == typeof(char))
				return text.Length > 0 ? text[0] : ' ';
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		public static object Get(object entity, string property)
		{
			PropertyInfo info = entity.GetType().GetProperty(property);
			if (info == null)
				throw new MissingMemberException(entity.GetType().Name + " has no property " + property);
			return info.GetValue(entity, null);
		}

		private void setText(string language, string form, string field, string text)
		{
			lock (texts)
			{
				Hashtable forms = texts[language] as Hashtable;
				if (forms == null)
					texts[language] = forms = new Hashtable();
				Hashtable fields = forms[form] as Hashtable;
				if (fields == null)
					forms[form] = fields = new Hashtable();
				fields[field] = text;
			}
		}

		/// <summary>The texts of every language; the caller gets a copy.</summary>
		public Hashtable Texts()
		{
			lock (texts)
			{
				Hashtable copy = new Hashtable();
				foreach (DictionaryEntry language in texts)
				{
					Hashtable forms = new Hashtable();
					foreach (DictionaryEntry form in (Hashtable)language.Value)
						forms[form.Key] = ((Hashtable)form.Value).Clone();
					copy[language.Key] = forms;
				}
				return copy;
			}
		}

		public void SetText(string language, string form, string field, string text)
		{
			setText(language, form, field, text);
		}

		/// <summary>Adds a language without texts; false when it is there already.</summary>
		public bool AddLanguage(string language)
		{
			lock (texts)
			{
				if (texts.ContainsKey(language))
					return false;
				texts[language] = new Hashtable();
				return true;
			}
		}

		/// <summary>The held entities of exactly this type, in order.</summary>
		public ArrayList Items(Type type)
		{
			return Items(type, null);
		}

		/// <summary>The held entities of exactly this type (any type when null) that carry the tag (any when null).</summary>
		public ArrayList Items(Type type, string tag)
		{
			ArrayList items = new ArrayList();
			lock (this)
			{
				foreach (Held held in top)
				{
					if ((type == null || held.Entity.GetType() == type) && (tag == null || held.Tags.Contains(tag)))
						items.Add(held.Entity);
				}
			}
			return items;
		}

		/// <summary>The first held entity of the type whose property equals value, or null.</summary>
		public object Find(Type type, string property, object value)
		{
			foreach (object entity in Items(type))
			{
				if (Equals(Get(entity, property), value))
					return entity;
			}
			return null;
		}

		/// <summary>
		/// Stores the entity in place of the held one of its type with the same idProperty value
		/// (keeping its tags), or adds it.
		/// </summary>
		public object Put(object entity, string idProperty)
		{
			object id = Get(entity, idProperty);
			lock (this)
			{
				foreach (Held held in top)
				{
					if (held.Entity.GetType() == entity.GetType() && Equals(Get(held.Entity, idProperty), id))
					{
						held.Entity = entity;
						return entity;
					}
				}
				top.Add(new Held { Entity = entity, Tags = new ArrayList() });
			}
			return entity;
		}

		/// <summary>Drops the held entity of the entity's type with the same idProperty value.</summary>
		public bool Remove(object entity, string idProperty)
		{
			object id = Get(entity, idProperty);
			lock (this)
			{
				for (int i = 0; i < top.Count; i++)
				{
					Held held = (Held)top[i];
					if (held.Entity.GetType() == entity.GetType() && Equals(Get(held.Entity, idProperty), id))
					{
						top.RemoveAt(i);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Puts items in place of the held entities of the type that carry the tag; tag "" stands
		/// for the untagged ones.
		/// </summary>
		public void Replace(Type type, string tag, IEnumerable items)
		{
			lock (this)
			{
				for (int i = top.Count - 1; i >= 0; i--)
				{
					Held held = (Held)top[i];
					if (held.Entity.GetType() == type && (tag == "" ? held.Tags.Count == 0 : held.Tags.Contains(tag)))
						top.RemoveAt(i);
				}
				foreach (object item in items)
					top.Add(new Held { Entity = item, Tags = tag == "" ? new ArrayList() : new ArrayList { tag } });
			}
		}

		/// <summary>The tags the held entity carries.</summary>
		public ArrayList Tags(object entity)
		{
			lock (this)
			{
				foreach (Held held in top)
				{
					if (held.Entity == entity)
						return new ArrayList(held.Tags);
				}
			}
			return new ArrayList();
		}

		/// <summary>One more than the highest idProperty value held for the type (1 when none).</summary>
		public int NextId(Type type, string idProperty)
		{
			int max = 0;
			foreach (object entity in Items(type))
				max = Math.Max(max, Convert.ToInt32(Get(entity, idProperty)));
			return max + 1;
		}

		/// <summary>Writes every held entity, with its tags, and the texts to the file.</summary>
		public void Backup(string file)
		{
			lock (this)
			{
				lock (texts)
				{
					using (FileStream stream = File.Create(file))
						new BinaryFormatter().Serialize(stream, new object[] { top, texts });
				}
			}
		}

		/// <summary>Puts what a backup file holds in place of what is held.</summary>
		public void Restore(string file)
		{
			object[] saved;
			using (FileStream stream = File.OpenRead(file))
				saved = (object[])new BinaryFormatter().Deserialize(stream);
			lock (this)
			{
				lock (texts)
				{
					top.Clear();
					top.AddRange((ArrayList)saved[0]);
					texts.Clear();
					foreach (DictionaryEntry language in (Hashtable)saved[1])
						texts[language.Key] = language.Value;
				}
			}
		}

		/// <summary>The names of the entity types held.</summary>
		public ArrayList TypeNames()
		{
			ArrayList names = new ArrayList();
			lock (this)
			{
				foreach (Held held in top)
				{
					if (!names.Contains(held.Entity.GetType().Name))
						names.Add(held.Entity.GetType().Name);
				}
			}
			return names;
		}
	}
}
