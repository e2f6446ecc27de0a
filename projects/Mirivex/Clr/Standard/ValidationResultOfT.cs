namespace Mirivex.Clr.Standard
{
    using System;

    /// <summary>
    /// A validation result whose error codes are the members of an enum: the member's value is the item's
    /// ErrorCode. The adders return the same result, so a check can end with <c>return result.AddError(...)</c>.
    /// </summary>
    public class ValidationResult<TCode> : ValidationResult where TCode : struct, Enum
    {
        public ValidationResult<TCode> AddError(TCode errorCode, string errorMessage)
        {
            AddItem(Convert.ToInt32(errorCode), errorMessage, ErrorType.Error);
            return this;
        }
    }
}
