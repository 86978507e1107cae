/*
 * Turns a list of SearchField conditions into a predicate expression tree over one of two view
 * types. Each condition's text value is parsed by the property's declared type. Dates use an
 * eight-digit year, month, day format. Integers and decimals are parsed as numbers. Guid
 * properties are rejected, and any other type is compared as a string. Conditions are joined with
 * And onto a constant true, so an empty list yields a predicate that accepts every row.
 * Unsupported operators, unparseable values and unknown view types raise ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Selmetra.Calibration.Api.Models.Views;

namespace Selmetra.Calibration.Api.Helpers
{
    public static class SearchHelper
    {
        /// <summary>
        /// Cached string.StartsWith(string) and string.Contains(string) overloads, picked by their
        /// single string parameter, used to build the call nodes for those operators.
        /// </summary>
        private static readonly MethodInfo startsWithMethod = typeof(string).GetMethod("StartsWith", new Type[] { typeof(string) });
        private static readonly MethodInfo containsMethod = typeof(string).GetMethod("Contains", new Type[] { typeof(string) });
        
        /// <summary>
        /// Returns object because the delegate type depends on type; the caller must cast the
        /// result to the matching Expression&lt;Func&lt;view, bool&gt;&gt;.
        /// </summary>
        public static object GetLambdaExpression(List<SearchField> fields, Type type)
        {
            string[] dateFormat = { "yyyyMMdd" };
            // Seeding with true lets every condition be And-ed on the same way, including the
            // first.
            Expression filterExpression = Expression.Constant(true);

            ParameterExpression param = Expression.Parameter(type, "x");
           
            foreach (var field in fields)
            {
                MemberExpression property = Expression.PropertyOrField(param, field.Field);
                object value1 = field.Value1;
                object value2 = field.Value2;
                // Looked up among public instance properties ignoring case; the declared type
                // chooses the parsing branch below and the constant's type.
                Type fieldType = type.GetProperty(field.Field, BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.Instance).PropertyType;

                if (fieldType == null)
                {
                    throw new ArgumentException("Field '" + field.Field + "' is not available through the API Endpoint");
                }

                if (fieldType.Equals(typeof(DateTime?)) || fieldType.Equals(typeof(DateTime)))
                {
                    if ((field.Operator == OperatorEnum.StartsWith) || (field.Operator == OperatorEnum.Contains))
                    {
                        throw new ArgumentException(string.Format("Field '{0}' does not support '{1}' through the API Endpoint", field.Field, field.Operator));
                    }

                    if (!DateTime.TryParseExact(field.Value1, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime tmpDate))
                    {
                        throw new ArgumentException(field.Value1 + " is not a valid date.");
                    }

                    value1 = tmpDate;
                    // Value2 is parsed only when given, because only Between reads it.
                    if (!string.IsNullOrWhiteSpace(field.Value2))
                    {
                        if (!DateTime.TryParseExact(field.Value2, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDate))
                        {
                            throw new ArgumentException(field.Value2 + " is not a valid date.");
                        }
                        value2 = tmpDate;
                    }
                }
                else if (fieldType.Equals(typeof(Int32)) || fieldType.Equals(typeof(Int32?)))
                {
                    // Integers accept only Equal and NotEqual; "42" becomes 42, while "4.2" fails
                    // to parse and throws.
                    if ((field.Operator == OperatorEnum.StartsWith) || (field.Operator == OperatorEnum.Contains) || (field.Operator == OperatorEnum.Between))
                    {
                        throw new ArgumentException(string.Format("Field '{0}' does not support '{1}' through the API Endpoint", field.Field, field.Operator));
                    }

                    if (!Int32.TryParse(field.Value1, out int tmpInt))
                    {
                        throw new ArgumentException(field.Value1 + " is not valid for field '" + field.Field + "'.");
                    }

                    value1 = tmpInt;
                }
                else if (fieldType.Equals(typeof(Guid?)) || fieldType.Equals(typeof(Guid)))
                {
                    throw new ArgumentException(field.Field + " is not supported through the API Endpoint");
                }
                else if (fieldType.Equals(typeof(Decimal?)) || fieldType.Equals(typeof(Decimal)))
                {
                    if ((field.Operator == OperatorEnum.StartsWith) || (field.Operator == OperatorEnum.Contains) || (field.Operator == OperatorEnum.Between))
                    {
                        throw new ArgumentException(string.Format("Field '{0}' does not support '{1}' through the API Endpoint", field.Field, field.Operator));
                    }

                    // Decimal.TryParse without a culture follows the server's current culture, so
                    // the decimal separator accepted depends on it.
                    if (!Decimal.TryParse(field.Value1, out decimal tmpDecimal))
                    {
                        throw new ArgumentException(field.Value1 + " is not valid for field '" + field.Field + "'.");
                    }

                    value1 = tmpDecimal;
                }
                else
                {
                    // Any type not handled above keeps Value1 as raw text and types the constant
                    // as string.
                    fieldType = typeof(string);
                }

                Expression subExpression = Expression.Constant(true);

                switch (field.Operator)
                {
                    case OperatorEnum.Equal:
                        subExpression = Expression.Equal(property, Expression.Constant(value1, fieldType));
                        break;
                    case OperatorEnum.NotEqual:
                        subExpression = Expression.NotEqual(property, Expression.Constant(value1, fieldType));
                        break;
                    case OperatorEnum.Between:
                        // Between is inclusive at both ends; And on two bool expressions is a
                        // non-short-circuit logical AND.
                        subExpression = Expression.And(Expression.GreaterThanOrEqual(property, Expression.Constant(value1, fieldType)), Expression.LessThanOrEqual(property, Expression.Constant(value2, fieldType)));
                        break;
                    case OperatorEnum.StartsWith:
                        // Calls string.StartsWith on the property; date, integer and decimal
                        // fields reject this operator earlier.
                        subExpression = Expression.Call(property, startsWithMethod, new Expression[] { Expression.Constant(value1, fieldType) });
                        break;
                    case OperatorEnum.Contains:
                        subExpression = Expression.Call(property, containsMethod, new Expression[] { Expression.Constant(value1, fieldType) });
                        break;
                    default:
                        throw new ArgumentException(string.Format("{0} is not a valid operator", field.Operator));
                }

                filterExpression = Expression.And(filterExpression, subExpression);
            }

            // The lambda must be built with the concrete generic Func type, so each supported view
            // needs its own branch here.
            if (type.Equals(typeof(vw_AssetsWithEx)))
            {
                return Expression.Lambda<Func<vw_AssetsWithEx, bool>>(filterExpression, new ParameterExpression[] { param });
            }
           
            if (type.Equals(typeof(vw_WorkOrdersWithEx)))
            {
                return Expression.Lambda<Func<vw_WorkOrdersWithEx, bool>>(filterExpression, new ParameterExpression[] { param });
            }

            throw new ArgumentException(type.Name + " is not a supported table or view.");
        }
    }
}
