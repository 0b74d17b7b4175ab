namespace EvriLix.Shared.Data.Exceptions;

/// <summary>
/// Reports any failed step of the local-storage startup chain; the step's exception is the inner one.
/// </summary>
public class InitChainFailureException(string message, Exception innerException) : Exception(message, innerException);
