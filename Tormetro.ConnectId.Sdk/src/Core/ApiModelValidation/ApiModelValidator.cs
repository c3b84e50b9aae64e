/*
 * Checks API model objects before they are used, throwing ValidationException when the data breaks
 * a rule and ArgumentException when a check itself is called wrongly. Most checks take a lambda
 * selector such as () => model.Name. EnsureMemberExpression turns it into a MemberExpression so
 * the message can name the property and its declaring type, and GetValue then compiles and runs
 * the lambda to read the current value. The IfNotNull variants return quietly on null, while the
 * plain variants fail on it. Collection checks run a per-item validator and rewrap its failure
 * with the item's index, and the type-specific validators chain these calls.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    using Tormetro.ConnectId.Sdk.Core.Exceptions;

    internal static class ApiModelValidator
    {
        /// <summary>
        /// Uses the static type's simple name as the label, so a null FacilityLocalType passed to
        /// NotNull(facility) throws "FacilityLocalType cannot be null".
        /// </summary>
        internal static void NotNull<T>(T @object)
        {
            NotNull(@object, typeof(T).Name);
        }
        
        internal static void NotNull<T>(T @object, string objectName)
        {
            // A blank label is a caller mistake, so it raises ArgumentException rather than
            // ValidationException.
            NotNullOrEmpty(objectName);

            if (@object == null)
            {
                throw new ValidationException($"{objectName} cannot be null");

            }
        }

        internal static void NotNullOrWhiteSpace(string @object, string objectName)
        {
            NotNullOrEmpty(objectName);

            if (string.IsNullOrWhiteSpace(@object))
            {
                throw new ValidationException($"{objectName} cannot be null or whitespace");
            }
        }

        /// <summary>
        /// Checks a raw value under an explicit label, for values such as collection items that
        /// have no property selector; a null value fails as "&lt;name&gt; cannot be null" before
        /// the pattern runs.
        /// </summary>
        internal static void MatchesPattern(string value, string pattern, string propertyName)
        {
            NotNullOrEmpty(propertyName);
            NotNull(value, propertyName);

            if (!Regex.IsMatch(value, pattern, RegexOptions.Compiled))
            {
                throw new ValidationException($"[{propertyName}] Validation against pattern: {pattern} failed. Provided value: {value}");
            }
        }

        /// <summary>
        /// The selector is null-checked first, so a null property fails with "cannot be null" and
        /// only non-null values reach the regex; the message names the property through the member
        /// expression.
        /// </summary>
        internal static void MatchesPattern(Expression<Func<string>> propertySelector, string pattern)
        {
            var member = EnsureMemberExpression(propertySelector);
            PropertyNotNull(propertySelector, value =>
            {
                if (!Regex.IsMatch(value, pattern, RegexOptions.Compiled))
                {
                    ThrowPropertyValidationException(member, $"must match pattern: {pattern}. Provided value: {value}");
                }
            });
        }

        /// <summary>
        /// A null value passes; otherwise CompareTo decides. With maxValue 50, a value of 60 gives
        /// CompareTo &gt; 0 and fails with "must be less or equal to 50, but was 60", while 50
        /// itself passes.
        /// </summary>
        internal static void LessOrEqualIfNotNull<T>(Expression<Func<T?>> propertySelector, T maxValue) where T : struct, IComparable
        {
            var member = EnsureMemberExpression(propertySelector);

            var value = GetValue(propertySelector);

            if (value == null)
            {
                return;
            }

            if (value.Value.CompareTo(maxValue) > 0)
            {
                ThrowPropertyValidationException(member, $"must be less or equal to {maxValue}, but was {value}");
            }
        }

        internal static void GreaterOrEqualIfNotNull<T>(Expression<Func<T?>> propertySelector, T minValue) where T : struct, IComparable
        {
            var member = EnsureMemberExpression(propertySelector);

            var value = GetValue(propertySelector);

            if (value == null)
            {
                return;
            }

            if (value.Value.CompareTo(minValue) < 0)
            {
                ThrowPropertyValidationException(member, $"must be greater or equal to {minValue}, but was {value}");
            }
        }

        /// <summary>
        /// The bound is inclusive, since only CompareTo &gt; 0 fails; unlike the IfNotNull form,
        /// the value's own CompareTo is called with no null check.
        /// </summary>
        internal static void LessOrEqual<T>(Expression<Func<T>> propertySelector, T maxValue) where T : IComparable
        {
            var member = EnsureMemberExpression(propertySelector);

            var value = GetValue(propertySelector);

            if (value.CompareTo(maxValue) > 0)
            {
                ThrowPropertyValidationException(member, $"must be less or equal to {maxValue}, but was {value}");
            }
        }

        /// <summary>
        /// Inclusive lower bound, since only CompareTo &lt; 0 fails; HashedNameTypeValidator pairs
        /// this with LessOrEqual to form the range 0 to 1.
        /// </summary>
        internal static void GreaterOrEqual<T>(Expression<Func<T>> propertySelector, T minValue) where T : IComparable
        {
            var member = EnsureMemberExpression(propertySelector);

            var value = GetValue(propertySelector);

            if (value.CompareTo(minValue) < 0)
            {
                ThrowPropertyValidationException(member, $"must be greater or equal to {minValue}, but was {value}");
            }
        }

        /// <summary>
        /// Fails on a null property, then hands the non-null value to the optional follow-up, so
        /// nested validators never receive null.
        /// </summary>
        internal static void PropertyNotNull<T>(Expression<Func<T>> propertySelector, Action<T> postNullCheckValidation = null)
        {
            var value = EnsurePropertyNotNull(propertySelector);

            postNullCheckValidation?.Invoke(value);
        }

        #region IfNotNull
        
        /// <summary>
        /// Forwards the selector rather than its value, so a follow-up such as
        /// TormetroIdValidator.Validate(Expression) can report the original property name; a method
        /// group whose one-argument overload takes the selector binds here.
        /// </summary>
        internal static void PropertyNotNull<T>(Expression<Func<T>> propertySelector, Action<Expression<Func<T>>> postNullCheckValidation)
        {
            EnsurePropertyNotNull(propertySelector);

            postNullCheckValidation?.Invoke(propertySelector);
        }

        internal static void IfNotNull<T>(Expression<Func<T>> propertySelector, Action<T> postNullCheckValidation)
        {
            var value = GetMemberValue(propertySelector);

            if (value == null)
            {
                return;
            }

            postNullCheckValidation(value);
        }
        
        /// <summary>
        /// Forwards the selector itself when the value is non-null, which keeps the property name
        /// in later messages.
        /// </summary>
        internal static void IfNotNull<T>(Expression<Func<T>> propertySelector, Action<Expression<Func<T>>> postNullCheckValidation)
        {
            if (GetMemberValue(propertySelector) == null)
            {
                return;
            }

            postNullCheckValidation(propertySelector);
        }

        /// <summary>
        /// A null collection passes; a non-null one has every item checked by ValidateEach.
        /// </summary>
        internal static void AllIfNotNull<T>(Expression<Func<IEnumerable<T>>> propertySelector, Action<T> postNullCheckValidation)
        {
            EnsureMemberExpression(propertySelector);

            IEnumerable<T> values = GetMemberValue(propertySelector);
            if (values == null)
            {
                return;
            }

            ValidateEach(propertySelector, postNullCheckValidation, values);
        }
        #endregion IfNotNull
        #region All
        
        /// <summary>
        /// Null fails with "cannot be null", otherwise every item is validated; an empty collection
        /// passes because ValidateEach has nothing to run.
        /// </summary>
        internal static void All<T>(Expression<Func<IEnumerable<T>>> propertySelector, Action<T> postNullCheckValidation)
        {
            EnsureMemberExpression(propertySelector);
            
            PropertyNotNull(propertySelector, values => ValidateEach(propertySelector, postNullCheckValidation, values));
        }
        #endregion All

        /// <summary>
        /// Selectors are checked in order and the first blank one throws; whitespace-only strings
        /// also fail, under the message "cannot be null or empty".
        /// </summary>
        internal static void StringPropertiesNotNullOrWhitespace(params Expression<Func<string>>[] propertySelectors)
        {
            foreach (var propertySelector in propertySelectors)
            {
                var propertyExpression = EnsureMemberExpression(propertySelector);
                var value = GetValue(propertySelector);

                if (string.IsNullOrWhiteSpace(value))
                {
                    ThrowPropertyValidationException(propertyExpression, "cannot be null or empty");
                }
            }
        }

        /// <summary>
        /// Allowed strings come from the resolver's schema values for T and are compared
        /// case-sensitively; a null value passes.
        /// </summary>
        internal static void MatchesSchemaEnumValueIfNotNull<T>(Expression<Func<string>> propertySelector, XsdSchemaValuesResolver xsdSchemaValuesResolver)
            where T : struct, IConvertible
        {
            OneOf(propertySelector, 
                validValues: xsdSchemaValuesResolver.GetValues<T>(), 
                canBeNull: true,
                ignoreCase: false);
        }

        /// <summary>
        /// A null value fails here as "was null, but must be one of: ..." because no schema value
        /// matches null.
        /// </summary>
        internal static void MatchesSchemaEnumValue<T>(Expression<Func<string>> propertySelector, XsdSchemaValuesResolver xsdSchemaValuesResolver)
            where T : struct, IConvertible
        {
            OneOf(propertySelector,
                validValues: xsdSchemaValuesResolver.GetValues<T>(),
                canBeNull: false,
                ignoreCase: false);
        }

        /// <summary>
        /// Allowed strings are the enum's XmlEnum names, or its member names when the flag is
        /// false, and they are compared ignoring case through OneOf's default.
        /// </summary>
        internal static void MatchesEnumValueIfNotNull<T>(Expression<Func<string>> propertySelector, bool useXmlEnumAttributeValues = true)
            where T : struct, IConvertible
        {
            OneOf(propertySelector, 
                validValues: GetValidValues<T>(useXmlEnumAttributeValues), 
                canBeNull: true);
        }

        internal static void MatchesEnumValue<T>(Expression<Func<string>> propertySelector, bool useXmlEnumAttributeValues = true)
            where T : struct, IConvertible
        {
            OneOf(propertySelector,
                validValues: GetValidValues<T>(useXmlEnumAttributeValues));
        }

        /// <summary>
        /// An empty or null list is a caller error and raises ArgumentException. With canBeNull
        /// false, a null value is looked up like any other value and fails unless the list holds
        /// null. For example, GroundNature "Grass" matches "grass" under OrdinalIgnoreCase and
        /// passes, while "clay" fails with "was clay, but must be one of: grass, turf2star, ...".
        /// </summary>
        internal static void OneOf(
            Expression<Func<string>> propertySelector, 
            IReadOnlyCollection<string> validValues, 
            bool canBeNull = false, 
            bool ignoreCase = true)
        {
            NotNullOrEmpty(validValues);

            var member = EnsureMemberExpression(propertySelector);

            var value = GetValue(propertySelector);

            if (canBeNull && value == null)
            {
                return;
            }

            if (!validValues.Contains(value, ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal))
            {
                ThrowPropertyValidationException(member, "was " + (value ?? "null") + ", but must be one of: " + string.Join(", ", validValues));
            }
        }

        /// <summary>
        /// Compiles the lambda on every call and invokes it, so the value is read at check time and
        /// each check pays for one compilation.
        /// </summary>
        private static T GetValue<T>(Expression<Func<T>> expression)
        {
            var func = expression.Compile();

            return func();
        }

        private static string GetPropertyName(MemberExpression memberExpression)
        {
            return memberExpression.Member.Name;
        }

        private static string GetDeclaringTypeName(MemberExpression memberExpression)
        {
            return memberExpression.Member.DeclaringType?.Name;
        }

        /// <summary>
        /// Shared null gate: it throws "cannot be null" with the property description, or returns
        /// the value for the follow-up check.
        /// </summary>
        private static T EnsurePropertyNotNull<T>(Expression<Func<T>> propertySelector)
        {
            var member = EnsureMemberExpression(propertySelector);

            var value = GetValue(propertySelector);

            if (value == null)
            {
                ThrowPropertyValidationException(member, "cannot be null");
            }

            return value;
        }

        /// <summary>
        /// Confirms the selector is a property access before reading it, so misuse raises
        /// ArgumentException even when the value would be null.
        /// </summary>
        private static T GetMemberValue<T>(Expression<Func<T>> propertySelector)
        {
            EnsureMemberExpression(propertySelector);

            return GetValue(propertySelector);
        }

        /// <summary>
        /// Copies the items into a list so they are enumerated once and can be indexed. A
        /// ValidationException from item n is rethrown on the collection property with "item at
        /// index [n] failed validation. Details: " plus the inner message, so the first bad item
        /// stops the loop. Other exception types pass through unwrapped.
        /// </summary>
        private static void ValidateEach<T>(Expression<Func<IEnumerable<T>>> propertySelector, Action<T> postNullCheckValidation, IEnumerable<T> values)
        {
            var collection = values.ToList();
            for (int index = 0; index < collection.Count; index++)
            {
                try
                {
                    postNullCheckValidation(collection[index]);
                }
                catch (ValidationException validationException)
                {
                    ThrowPropertyValidationException(EnsureMemberExpression(propertySelector), $"item at index [{index}] failed validation. Details: {validationException.Message}");
                }
            }
        }

        /// <summary>
        /// ToList both materializes the lazy enumeration and supplies the IReadOnlyCollection that
        /// OneOf requires.
        /// </summary>
        private static List<string> GetValidValues<T>(bool useXmlEnumAttributeValues) where T : struct, IConvertible
        {
            return (useXmlEnumAttributeValues ? GetXmlEnumAttributesValues<T>() : GetToStringValuesFromEnum<T>()).ToList();
        }

        private static void ThrowPropertyValidationException(MemberExpression memberExpression, string messagePart)
        {
            throw new ValidationException(GetPropertyDescription(memberExpression) + " " + messagePart);
        }

        /// <summary>
        /// Builds the subject of every property message; for a member Name declared on FieldType,
        /// it gives "[FieldType] Property 'Name'". When the declaring type's name contains
        /// "&lt;&gt;", the bracketed prefix is dropped and the subject becomes "Object 'Name'".
        /// </summary>
        private static string GetPropertyDescription(MemberExpression memberExpression)
        {
            var declaringTypeName = GetDeclaringTypeName(memberExpression);
            var memberObjectName = declaringTypeName.Contains("<>")
                ? string.Empty
                : $"[{declaringTypeName}] ";

            var memberSubject = string.IsNullOrEmpty(memberObjectName)
                ? "Object"
                : "Property";

            return $"{memberObjectName}{memberSubject} '{GetPropertyName(memberExpression)}'";
        }

        private static void NotNullOrEmpty(string parameterName)
        {
            if (string.IsNullOrWhiteSpace(parameterName))
            {
                throw new ArgumentException(parameterName + " cannot be null or empty");
            }
        }

        private static void NotNullOrEmpty(IReadOnlyCollection<string> validValues)
        {
            if (validValues == null || !validValues.Any())
            {
                throw new ArgumentException("The list of valid values must not be null or empty");
            }
        }

        /// <summary>
        /// Rejects a null selector, or a body that is not a member access such as a method call or
        /// a constant, with ArgumentException before any value is read.
        /// </summary>
        private static MemberExpression EnsureMemberExpression<T>(Expression<Func<T>> selector)
        {
            if (selector == null)
            {
                throw new ArgumentException("Provided expression cannot be null");
            }

            var memberExpression = HandleImplicitCast(selector) as MemberExpression;

            if (memberExpression == null)
            {
                throw new ArgumentException("Provided expression must be of type MemberExpression (Hint: it must be object's property selector)");
            }

            return memberExpression;
        }

        /// <summary>
        /// Removes one Convert node around the body, so a selector whose property value is
        /// converted to T still yields the underlying member access; only one level is removed.
        /// </summary>
        private static Expression HandleImplicitCast<T>(Expression<Func<T>> selector)
        {
            var spottedMemberExpression = selector.Body;

            var unary = selector.Body as UnaryExpression;
            if (unary != null && unary.NodeType == ExpressionType.Convert)
            {
                spottedMemberExpression = unary.Operand;
            }

            return spottedMemberExpression;
        }

        private static IEnumerable<string> GetToStringValuesFromEnum<TEnum>() where TEnum : struct, IConvertible
        {
            return EnsureEnumType<TEnum>()
                .GetEnumValues()
                .Cast<TEnum>()
                .Select(value => value.ToString());
        }

        private static IEnumerable<string> GetXmlEnumAttributesValues<TEnum>() where TEnum : struct, IConvertible
        {
            var enumType = EnsureEnumType<TEnum>();

            foreach (TEnum value in enumType.GetEnumValues())
            {
                // A member without XmlEnumAttribute is written in XML under its own name.
                yield return enumType.GetMember(value.ToString())
                    .Single()
                    .GetCustomAttributes(typeof(XmlEnumAttribute), false)
                    .OfType<XmlEnumAttribute>()
                    .SingleOrDefault()?.Name ?? value.ToString();
            }
        }

        /// <summary>
        /// The struct, IConvertible constraint also admits types such as int, so the enum check has
        /// to happen at run time.
        /// </summary>
        private static Type EnsureEnumType<TEnum>() where TEnum : struct, IConvertible
        {
            var enumType = typeof(TEnum);

            if (!enumType.IsEnum)
            {
                throw new ArgumentException("Method can only be used on Enum types");
            }

            return enumType;
        }
    }
}
