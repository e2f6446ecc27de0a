// Stands in for Fclp's FluentCommandLineParser<T>: options bound to properties of T by a fluent setup, a help
// option, and parsing of "-name value", "--name", "/name:value" and "-name=value" arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Fclp
{
    /// <summary>The outcome of parsing.</summary>
    public interface ICommandLineParserResult
    {
        /// <summary>
        /// Only these three members are kept here; Fclp's result also carries the errors one by
        /// one, the set-up options that were not matched and the extra options found.
        /// </summary>
        bool HelpCalled { get; }
        bool HasErrors { get; }
        string ErrorText { get; }
    }

    public class FluentCommandLineParser<T> where T : new()
    {
        private readonly List<IOption> _options = new List<IOption>();
        private readonly HelpOption _help = new HelpOption();

        public FluentCommandLineParser()
        {
            Object = new T();
            IsCaseSensitive = true;
        }

        /// <summary>The object the parsed values are put into.</summary>
        public T Object { get; }

        /// <summary>Whether option names must match in case (true by default).</summary>
        public bool IsCaseSensitive { get; set; }

        /// <summary>Names that ask for help; the help text lists every option with its description.</summary>
        public HelpOption SetupHelp(params string[] names)
        {
            _help.Names = names;
            return _help;
        }

        /// <summary>Binds an option to a property of T.</summary>
        public OptionBuilder<TProperty> Setup<TProperty>(Expression<Func<T, TProperty>> property)
        {
            var member = (property.Body as MemberExpression)?.Member as PropertyInfo
                         ?? throw new ArgumentException("Expected a property of " + typeof(T).Name, nameof(property));
            return new OptionBuilder<TProperty>(this, member);
        }

        public ICommandLineParserResult Parse(string[] args)
        {
            args = args ?? new string[0];
            var result = new ParserResult();

            foreach (var option in _options)
                option.ApplyDefault(Object);

            if (args.Length == 0 && _help.ForEmptyArgs && _help.Names != null)
            {
                ShowHelp(result);
                return result;
            }

            var errors = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                if (!TrySplit(args[i], out var name, out var value))
                {
                    errors.AppendLine("Unexpected argument: " + args[i]);
                    continue;
                }

                if (_help.Names != null && _help.Names.Any(h => NameEquals(h, name)))
                {
                    ShowHelp(result);
                    return result;
                }

                var option = _options.FirstOrDefault(o => o.LongName != null && NameEquals(o.LongName, name));
                if (option == null)
                {
                    errors.AppendLine("Unknown option: " + args[i]);
                    continue;
                }

                if (value == null && i + 1 < args.Length && !LooksLikeOption(args[i + 1])
                    && (!option.IsFlag || option.TrySet(Object, args[i + 1])))
                    value = args[++i];

                if (!option.TrySet(Object, value))
                    errors.AppendLine($"Option '{option.LongName}': can't read '{value}' as {option.TypeName}");
            }

            result.ErrorText = errors.ToString().TrimEnd();
            result.HasErrors = result.ErrorText.Length > 0;
            return result;
        }

        private void ShowHelp(ParserResult result)
        {
            result.HelpCalled = true;
            var text = new StringBuilder(_help.Header ?? string.Empty);
            foreach (var option in _options)
                text.AppendLine("\t" + option.LongName + "\t" + option.Description);
            _help.CallbackAction?.Invoke(text.ToString());
        }

        private bool NameEquals(string a, string b)
        {
            return string.Equals(a, b, IsCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }

        private static bool LooksLikeOption(string arg)
        {
            return arg.StartsWith("-") || arg.StartsWith("/");
        }

        private static bool TrySplit(string arg, out string name, out string value)
        {
            name = value = null;
            string body;
            if (arg.StartsWith("--"))
                body = arg.Substring(2);
            else if (arg.StartsWith("-") || arg.StartsWith("/"))
                body = arg.Substring(1);
            else
                return false;

            int split = body.IndexOfAny(new[] { ':', '=' });
            if (split >= 0)
            {
                value = body.Substring(split + 1);
                body = body.Substring(0, split);
            }
            name = body;
            return name.Length > 0;
        }

        internal void Add(IOption option)
        {
            _options.Add(option);
        }

        internal interface IOption
        {
            string LongName { get; }
            string Description { get; }
            string TypeName { get; }
            bool IsFlag { get; }
            void ApplyDefault(T target);
            bool TrySet(T target, string value);
        }

        /// <summary>Names the option of a property.</summary>
        public sealed class OptionBuilder<TProperty>
        {
            private readonly FluentCommandLineParser<T> _parser;
            private readonly PropertyInfo _property;

            internal OptionBuilder(FluentCommandLineParser<T> parser, PropertyInfo property)
            {
                _parser = parser;
                _property = property;
            }

            /// <summary>
            /// Only a long name can be given here, while Fclp's builder also takes a one-letter
            /// short name. In this stub an argument such as -x therefore only ever matches an
            /// option whose long name is x, because Parse compares every name against LongName.
            /// </summary>
            public Option<TProperty> As(string longName)
            {
                var option = new Option<TProperty>(_property, longName);
                _parser.Add(option);
                return option;
            }
        }

        /// <summary>One option: its name, default and description.</summary>
        public sealed class Option<TProperty> : IOption
        {
            private readonly PropertyInfo _property;
            private bool _hasDefault;
            private TProperty _default;

            internal Option(PropertyInfo property, string longName)
            {
                _property = property;
                LongName = longName;
            }

            public string LongName { get; }

            public string Description { get; private set; }

            public string TypeName => typeof(TProperty).Name;

            public bool IsFlag => (Nullable.GetUnderlyingType(typeof(TProperty)) ?? typeof(TProperty)) == typeof(bool);

            /// <summary>
            /// Only a default and a description can be set on an option in this stub, while Fclp's
            /// option also offers Required and Callback. Here an option left out of the arguments
            /// is never an error, and no code is called when a value is read.
            /// </summary>
            public Option<TProperty> SetDefault(TProperty value)
            {
                _default = value;
                _hasDefault = true;
                return this;
            }

            public Option<TProperty> WithDescription(string description)
            {
                Description = description;
                return this;
            }

            public void ApplyDefault(T target)
            {
                if (_hasDefault)
                    _property.SetValue(target, _default);
            }

            /// <summary>A flag without a value is true; other types need a value.</summary>
            public bool TrySet(T target, string value)
            {
                var type = Nullable.GetUnderlyingType(typeof(TProperty)) ?? typeof(TProperty);
                object parsed;
                try
                {
                    if (type == typeof(bool))
                    {
                        if (!TryParseBool(value, out var flag))
                            return false;
                        parsed = flag;
                    }
                    else if (value == null)
                    {
                        return false;
                    }
                    else if (type == typeof(string))
                    {
                        parsed = value;
                    }
                    else if (type.IsEnum)
                    {
                        parsed = Enum.Parse(type, value, true);
                    }
                    else
                    {
                        parsed = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    }
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
                {
                    return false;
                }
                _property.SetValue(target, parsed);
                return true;
            }

            private static bool TryParseBool(string value, out bool flag)
            {
                switch ((value ?? "true").Trim().ToLowerInvariant())
                {
                    case "true": case "1": case "+": case "on": case "yes":
                        flag = true;
                        return true;
                    case "false": case "0": case "-": case "off": case "no":
                        flag = false;
                        return true;
                    default:
                        flag = false;
                        return false;
                }
            }
        }

        private sealed class ParserResult : ICommandLineParserResult
        {
            public bool HelpCalled { get; set; }
            public bool HasErrors { get; set; }
            public string ErrorText { get; set; } = string.Empty;
        }
    }

    /// <summary>The help option: when it is used, a header and what the callback gets.</summary>
    public sealed class HelpOption
    {
        internal string[] Names;
        internal bool ForEmptyArgs;
        internal string Header;
        internal Action<string> CallbackAction;

        internal HelpOption()
        {
        }

        /// <summary>Shows help when no arguments are given.</summary>
        public HelpOption UseForEmptyArgs()
        {
            ForEmptyArgs = true;
            return this;
        }

        public HelpOption WithHeader(string header)
        {
            Header = header;
            return this;
        }

        /// <summary>Gets the help text when help is asked for.</summary>
        public HelpOption Callback(Action<string> callback)
        {
            CallbackAction = callback;
            return this;
        }
    }
}
