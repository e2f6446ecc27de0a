/*
 * Two separate sentinel users, SecurityOff and NotAuthorized, told apart by reference. Reading any
 * of their properties throws NotSupportedException.
 */
using System;

namespace Costs.Domain.Security
{
    public class SpecialSecurityUser : ISecurityUser
    {
        public static ISecurityUser SecurityOff = new SpecialSecurityUser();
        public static ISecurityUser NotAuthorized = new SpecialSecurityUser();

        public int Id => throw new NotSupportedException();
        public string Sid => throw new NotSupportedException();
        public string Login => throw new NotSupportedException();
    }
}
