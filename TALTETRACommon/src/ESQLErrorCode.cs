/*
 * Gives numeric SQL error codes names, so an error number can be compared against a member rather
 * than a bare integer.
 */
namespace TALTETRA.Common
{
    public enum ESQLErrorCode
    {
        UNIQUE_CONSTRAINT_VIOLATED = 1,
        CANNOT_INSERT_NULL_INTO = 1400,
        INSERTED_VALUE_TOO_LARGE_FOR_COLUMN = 1401,
        NO_DATA_FOUND = 1403,
        CANNOT_UPDATE_TO_NULL = 1407,
        INTEGRITY_CONSTRAINT_VIOLATED_PARENT_KEY_NOT_FOUND = 2291,
        INTEGRITY_CONSTRAINT_VIOLATED_CHILD_RECORD_FOUND = 2292,

        /// <summary>
        /// Zero is the success value; the members from 99990 up form a block apart from the
        /// database codes above.
        /// </summary>
        GOOD = 0,
        BUSINESS_CONSTRAINT = 99990,
        BUSINESS_CONSTRAINT1 = 99991,
        BUSINESS_CONSTRAINT2 = 99992,
        BUSINESS_CONSTRAINT3 = 99993,
        CANNOT_DELETE_CURRENT_RECORD = 99995
    }
}
